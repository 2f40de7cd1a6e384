#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"93b07c64b7f578129e16affd53bb3899c349c3f4", @"/Areas/FaultMonitoring/Views/FaultScheduleDetail/CreateFaultScheduleDetail.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultScheduleDetail_CreateFaultScheduleDetail : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n        BindThreeColumn(\"ddlScheduleType\", \"scheduletype\");\r\n        GetUILayout(\"FaultScheduleDetail\");\r\n        FormSaveMode();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n\r\n                var Typeid = $(\"#ddlScheduleType\").val();\r\n                var TotalTimes = Typeid.split(\"-\")[2];\r\n                var scheduleDay = '';\r\n                var operationTypeId = $(\"#txtId\").val();\r\n                if (operationTypeId == 0) {\r\n                    for (var i = 1; i <= TotalTimes; i++) {\r\n\r\n                        scheduleDay = scheduleDay + $(\"#txtScheduleDay\" + i).val() + ',';\r\n                    }\r\n                }\r\n                else {\r\n                    var scheduleDay = $(\"#txtScheduleDay1\").val();\r\n\r\n                }\r\n                SaveFaultScheduleDetailData(Typeid, scheduleDay);\r\n            }\r\n        });\r\n\r\n        $(\"#txtScheduleDay1\").keypress(function (event) {\r\n ");
            WriteLiteral(@"           validNumber(""txtScheduleDay1"", ""Only numeric values are allowed"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayout(""FaultScheduleDetail"");
        });
        setDate(1);


        $(""#ddlScheduleType"").on(""change"", function () {

            var Typeid = $(""#ddlScheduleType"").val();
            if (Typeid.split(""-"")[2] == 1) {
                $(""#txtScheduleDay1"").show();
                $(""#txtScheduleDay2"").hide();
                $(""#txtScheduleDay3"").hide();
            }
            else if (Typeid.split(""-"")[2] == 2) {
                $(""#txtScheduleDay2"").show();
                $(""#txtScheduleDay1"").show();
                $(""#txtScheduleDay3"").hide();
            }
            else if (Typeid.split(""-"")[2] == 3) {
                $(""#txtScheduleDay3"").show();
                $(""#txtScheduleDay1"").show();
                $(""#txtScheduleDay2"").show();
            }


        });

    })");
            WriteLiteral(@";


    function BindThreeColumn(dropDownId, pageName, param1 = 0, isFilter, multiParam, async = false) {
        var data;
        $.ajax({
            type: 'POST',
            url: ""/Admin/Default/GetColumnData"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'pageName': pageName, 'param': param1, 'isFilter': isFilter, 'multiParam': multiParam }),
            async: async,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + dropDownId).empty();
                $('#' + dropDownId).append($('<option>').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    $('#' + dropDownId).append($('<option>').text(AllList[index][2]).attr('value', (AllList[index][0] + ""-"" + AllList[index][1] + ""-"" + AllList[index][3])));
                }
            },
            error");
            WriteLiteral(@": function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FaultScheduleDetailForm2""");
            BeginWriteAttribute("class", " class=\"", 3400, "\"", 3408, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add New Fault Incident Category</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/FaultMonitoring/FaultScheduleDetail\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!--");
            WriteLiteral("-------------------------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"FaultScheduleDetailForm\"");
            BeginWriteAttribute("class", " class=\"", 4763, "\"", 4771, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""FaultScheduleDetail""></div>
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtId"" id=""txtId"" value=""0"" />
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Schedule Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlS");
            WriteLiteral(@"cheduleType"">
                                        <option value=""0"">-select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere ShortDescription"">
                                <div class=""w3-col s4"">
                                    <label>Schedule Day</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDescription"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <div style=""height:120px; overflow-y:scroll !important; position:absolute""> <selec");
            WriteLiteral(@"t id=""txtScheduleDay1"" class=""select-day"" style=""width:70px;""></select><select id=""txtScheduleDay2"" class=""select-day"" style=""width:70px;margin-left:10px;display:none;""></select><select id=""txtScheduleDay3"" class=""select-day"" style=""width: 70px; margin-left: 10px; display: none; ""></select>  </div>

                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4"">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">
    function SaveFasTagLayout() {
        var HtmlData = $(""#FaultScheduleDetailForm"").html();
        HtmlData = HtmlDa");
            WriteLiteral(@"ta.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#FaultScheduleDetailForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(function () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show(");
            WriteLiteral(@");
    });



    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlScheduleType"", ""Schedule Type required"");
        if (status == true) status = RequiredValue(""txtScheduleDay1"", ""Schedule Day required"");

        if (status == true) {
            var Typeid = $(""#ddlScheduleType"").val();
            var TotalTimes = Typeid.split(""-"")[2];
            if (TotalTimes == 1) {
                status = RequiredValue(""txtScheduleDay1"", ""Schedule Day required"");
            }
            else if (TotalTimes == 2) {
                status = RequiredValue(""txtScheduleDay1"", ""Schedule Day required"");
                status = RequiredValue(""txtScheduleDay2"", ""Schedule Day required"");
            }
            else if (TotalTimes == 3) {
                status = RequiredValue(""txtScheduleDay1"", ""Schedule Day required"");
                status = RequiredValue(""txtScheduleDay2"", ""Schedule Day required"");
                status = Required");
            WriteLiteral(@"Value(""txtScheduleDay3"", ""Schedule Day required"");
            }
        }

        var Typeid = $(""#ddlScheduleType"").val();
        var TotalTimes = Typeid.split(""-"")[2];

        if (status == true) {
            var scheduleDay1 = $(""#txtScheduleDay1"").val();
            var scheduleDay2 = $(""#txtScheduleDay2"").val();
            var scheduleDay3 = $(""#txtScheduleDay3"").val();
            //  if (TotalTimes == 2 || TotalTimes == 3) {
            if (TotalTimes == 2) {
                if ((scheduleDay1 == scheduleDay2)) {
                    Message(""All Schedule Day should be Different"", ""Alert"");
                    $(""#txtScheduleDay1,#txtScheduleDay2"").focus();

                    status = false;
                }
            }
            else if (TotalTimes == 3) {
                if ((scheduleDay1 == scheduleDay2) || (scheduleDay2 == scheduleDay3) || (scheduleDay1 == scheduleDay3) || (scheduleDay1 == scheduleDay2 == scheduleDay3)) {
                    Message(""All Schedule Da");
            WriteLiteral(@"y should be Different"", ""Alert"");
                    $(""#txtScheduleDay1,#txtScheduleDay2,#txtScheduleDay3"").focus();

                    status = false;
                }
            }
        }


        return status;
    }



    function SaveFaultScheduleDetailData(Typeid, scheduleDay) {
        // var isvalidateok = IsValidControl();
        // if (isvalidateok == true) {
        var checkDupli = true;
        //Typeid.split(""-"")[2];
        var equipstatus = Typeid.split(""-"");
        var operationTypeId = $(""#txtId"").val();
        var value = {
            ID: $(""#txtId"").val(),
            Description: Typeid,
            MTTTID: equipstatus[0],
            ScheduleTypeID: equipstatus[1],
            //  ScheduleDay: scheduleDay
        };
        $.ajax({
            type: 'POST',
            url: ""/FaultMonitoring/FaultScheduleDetail/SaveUpdateData"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
       ");
            WriteLiteral(@"     data: ({ 'objData': value, 'checkDupli': checkDupli, 'scheduleDay': scheduleDay, 'operationTypeId': operationTypeId }),
            async: false,
            success: function (data) {
                Message(data[0].Message, data[0].status, 1500);
                if (data[0].status == ""success"") {
                    isSerialReq = 0;
                    $(""form"").trigger(""reset"");
                    docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                    window.setTimeout(function () {
                        window.location.reload();
                    }, 5000);
                }
            },
            error: function () {
            }
        });
        // }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindThreeColumn(""ddlScheduleType"", ""scheduletype"");
        BindTwoColumn(""ddlScheduleType"", ""MTTTID,TypeID,Description"", ""mtollxperttab");
            WriteLiteral(@"letype"", ""TypeID = 44 and Active=1 And IsApproved=1"");
        BindTwoColumn(""ddlScheduleType"", ""MTTTID,TypeID,Description"", ""mtollxperttabletype"", ""TypeID = 44 and Active=1 And IsApproved=1"");
        $(""#txtId"").val($.trim(editRow.ID));
        $(""#ddlScheduleType"").val(editRow.MTTTID + ""-"" + editRow.ScheduleTypeID);
        // $(""#ddlScheduleType"");
        $(""#txtScheduleDay1"").val(editRow.ScheduleDay);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Fault Incident Category</strong>"");
        GetCurrentPageNameEdit();
        // setDate(editRow.ScheduleDay);
    }

    function setDate(optionCount) {
        let selectDay = $('.select-day');
        selectDay.val(optionCount);
        AdjustDays();

        function AdjustDays() {
            var days = 31
            for (var d = 1; d <= days; d++) {
                var dayElem = document.createElement(""option"");
                dayE");
            WriteLiteral("lem.value = d;\r\n                dayElem.textContent = d;\r\n                selectDay.append(dayElem);\r\n            }\r\n        }\r\n\r\n    }\r\n</script>\r\n");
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
