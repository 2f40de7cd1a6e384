#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "E:\WELRORIX_22_03_2021_Solution\tms-webapp\Areas\FaultMonitoring\Views\FaultMaintenanceApprover\CreateFaultMaintenanceApprover.cshtml"

    #line default
    #line hidden
    using Microsoft.AspNetCore.Mvc.TagHelpers;
#nullable restore
#line 2 "E:\WELRORIX_22_03_2021_Solution\tms-webapp\Areas\FaultMonitoring\Views\FaultMaintenanceApprover\CreateFaultMaintenanceApprover.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "E:\WELRORIX_22_03_2021_Solution\tms-webapp\Areas\FaultMonitoring\Views\FaultMaintenanceApprover\CreateFaultMaintenanceApprover.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "E:\WELRORIX_22_03_2021_Solution\tms-webapp\Areas\FaultMonitoring\Views\FaultMaintenanceApprover\CreateFaultMaintenanceApprover.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
#line 6 "E:\WELRORIX_22_03_2021_Solution\tms-webapp\Areas\FaultMonitoring\Views\FaultMaintenanceApprover\CreateFaultMaintenanceApprover.cshtml"

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"231e866ed919b901e4511f08cf7a30935c0731d3", @"/Areas/FaultMonitoring/Views/FaultMaintenanceApprover/CreateFaultMaintenanceApprover.cshtml")]
    public class Areas_FaultMonitoring_Views_FaultMaintenanceApprover_CreateFaultMaintenanceApprover : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n<style>\r\n    textarea:disabled {\r\n        background: #555;\r\n    }\r\n\r\n    input[type=datetime-local] {\r\n        font: inherit;\r\n        margin: 0;\r\n        border-radius: 2px;\r\n        padding: 3px 5px;\r\n        background-color: transparent;\r\n        width: 220px;\r\n        color: white;\r\n    }\r\n\r\n        input[type=datetime-local]:disabled {\r\n            background: #555;\r\n        }\r\n\r\n    /*for input type date icon view*/\r\n    input[type=datetime-local] {\r\n        position: relative;\r\n        padding: 3px 5px;\r\n    }\r\n\r\n        input[type=datetime-local]::-webkit-calendar-picker-indicator {\r\n            color: transparent;\r\n            background: none;\r\n            z-index: 1;\r\n            cursor: pointer\r\n        }\r\n\r\n        input[type=datetime-local]:before {\r\n            color: transparent;\r\n            background: none;\r\n            display: block;\r\n            font-family: \'FontAwesome\';\r\n            content: \'\\f073\';\r\n            /* This is the calendar icon in FontAwesome */\r\n            width: 1");
            WriteLiteral(@"5px;
            height: 20px;
            position: absolute;
            right: 6px;
            color: #999;
        }
</style>
<script type=""text/javascript"">

    $(document).ready(function () {
        BindTwoColumn(""ddlMaintenance"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 45 and Active=1 And IsApproved=1"");
        GetCurrentSystemDate();

        GetUILayout(""FaultMaintenanceApprover"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveFaultMaintenanceApproverData();
            }
        });

        $(""#btnUpdateUI"").click(function () {
            SaveFasTagLayout();
            GetUILayout(""FaultMaintenanceApprover"");
        });


        $('#chkFinal').change(function () {
            var isChecked = $('#chkFinal').prop('checked');
            if (isChecked == true) {
                $(""#divClosureRemark"").css(""display"", ""block"");
                $(""#divFinal");
            WriteLiteral(@"CloseDate"").css(""display"", ""block"");
            }
            else {
                $(""#divClosureRemark"").css(""display"", ""none"");
                $(""#divFinalCloseDate"").css(""display"", ""none"");
            }
        });

    });

</script>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""FaultMaintenanceApproverForm2""");
            BeginWriteAttribute("class", " class=\"", 2463, "\"", 2471, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fault Maintenance Approver</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/FaultMonitoring/FaultMaintenanceApprover"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------");
            WriteLiteral(@"-->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""Fault_MaintenanceForm""");
            BeginWriteAttribute("class", " class=\"", 3832, "\"", 3840, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""Fault_MaintenanceMaster""></div>
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtId"" id=""txtId"" value=""0"" />
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere Description"">
                                <div class=""w3-col s4"">
                                    <label>Incident Category</label>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIncidentCategor");
            WriteLiteral(@"y"" disabled=""disabled"" maxlength=""100"" required />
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
                                    <label>Incident</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDescription"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtIncident"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
    ");
            WriteLiteral(@"            <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere PermissibleDownTime"">
                                <div class=""w3-col s4"">
                                    <label>Alert Date</label>
                                    <span class=""editIcon  fa fa-edit"" id=""PermissibleDownTime"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtAlterDateTime"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                     ");
            WriteLiteral(@"       <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Scheduled Date</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtScheduleDate"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved By </label>
                                </div>
                                <div class=""w3-col s4"">
                                    <input type=""text"" id=""txtApprovedBy"" disabled=""disabled"" maxleng");
            WriteLiteral(@"th=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approved Date</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtApprovedDate"" disabled=""disabled"" maxlength=""45"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div clas");
            WriteLiteral(@"s=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Activity Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtActivityRemark"" disabled=""disabled"" maxlength=""45"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approver Status</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""t");
            WriteLiteral(@"xtApprovedStatus"" disabled=""disabled"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Maintenance</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlMaintenance"" disabled=""disabled"">
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <di");
            WriteLiteral(@"v class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Approver Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtApproverRemark"" maxlength=""45"" style=""resize: none; width:953px """);
            BeginWriteAttribute("required", " required=\"", 11468, "\"", 11479, 0);
            EndWriteAttribute();
            WriteLiteral(@"></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>


            <div class=""w3-row"">
                <div class=""w3-third"" id=""divActivityVerifiedRemark"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Activity Verified Remark</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <textarea id=""txtActivityVerifiedRemark"" maxlength=""45"" style=""resize: none; width:953px""");
            BeginWriteAttribute("required", " required=\"", 12302, "\"", 12313, 0);
            EndWriteAttribute();
            WriteLiteral(@"></textarea>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"" id=""divIsFinal""");
            BeginWriteAttribute("style", " style=\"", 12597, "\"", 12605, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Finally Closed</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input name=""Final"" id=""chkFinal"" class=""w3-check"" style=""width: 15px; height: 15px"" type=""checkbox"">
                                </div>
                            </div>
                        </div>

                    </div>
                </div>
                <div class=""w3-third"" id=""divClosureRemark"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Closure Remark</label>
        ");
            WriteLiteral("                        </div>\r\n                                <div class=\"w3-col s8\">\r\n                                    <input type=\"text\" id=\"txtClosureRemark\" maxlength=\"45\"");
            BeginWriteAttribute("required", " required=\"", 13810, "\"", 13821, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"" id=""divFinalCloseDate"" style=""display:none"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Final Closure Date</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""datetime-local"" id=""txtFinalCloseDate""");
            BeginWriteAttribute("title", " title=\"", 14523, "\"", 14531, 0);
            EndWriteAttribute();
            WriteLiteral(@" step=""1.0"" onblur=""ValidateDate('txtFinalCloseDate',this)"" required />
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
                        <button type=""button"" id=""btnSave"" class=""btnSave""");
            BeginWriteAttribute("title", " title=\"", 15103, "\"", 15111, 0);
            EndWriteAttribute();
            WriteLiteral("><i class=\"fa fa-floppy-o\"></i>Save</button>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </form>\r\n    </div>\r\n\r\n</div>\r\n\r\n<script type=\"text/javascript\">\r\n    function SaveFasTagLayout() {\r\n        var HtmlData = $(\"#Fault_MaintenanceForm\").html();\r\n        HtmlData = HtmlData.replace(/\"/g, \"~\");\r\n        HtmlData = HtmlData.replace(/</g, \"(\");\r\n        HtmlData = HtmlData.replace(/>/g, \")\");\r\n        var jsonData = HtmlData;\r\n        SaveUILayout(jsonData, 1);\r\n    }\r\n    function GetCurrentSystemDate() {\r\n        //For disabling the Previous Date from Current Date.\r\n        $(function () {\r\n            var dtToday = new Date();\r\n            var month = dtToday.getMonth() + 1;\r\n            var day = dtToday.getDate();\r\n            var year = dtToday.getFullYear();\r\n\r\n            var hour = dtToday.getHours();\r\n            var minute = dtToday.getMinutes();\r\n\r\n            if (month < 10)\r\n                month = \'0\' + month.toString();\r\n            if (day < 10)\r\n         ");
            WriteLiteral(@"       day = '0' + day.toString();

            if (hour < 10)
                hour = '0' + hour.toString();
            if (minute < 10)
                minute = '0' + minute.toString();

            var minDate = year + '-' + month + '-' + day + '' + 'T' + hour + ':' + minute;
            $('#txtFinalCloseDate').attr('max', minDate);
        });

        var today = new Date();
        document.getElementById(""txtFinalCloseDate"").value = (new Date(today.getTime() - today.getTimezoneOffset() * 60000).toISOString().substring(0, 19));
    }


    $(""#FaultMaintenanceApproverForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggable();
        $(""#btnUpdateUI"").slideDown();
        $(""#btnResetUI"").slideDown();
        $(""#btnEditUI"").hide();
        $(""#btnSave"").hide();
        $(""#btnCancelForm"").hide();
        $("".drophere"").css({ ""border"": ""1px solid #888"" });
        $('.w3-col > .drophere').each(func");
            WriteLiteral(@"tion () {
            $(this).parent().show();
        });
        $("".drophere > .draghere"").each(function () {
            if ($(this).html() == '') {
                $(this).parent().parent().css(""display"");
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });



    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtApproverRemark"", ""Approver Remark required"");

        if ($(""#txtApprovedStatus"").val() == ""Approved"" && $(""#ddlMaintenance option:selected"").text() == ""Closed"") {
            if (status == true) status = RequiredValue(""txtActivityVerifiedRemark"", ""Activity Verified required"");
        }

        if ($(""#txtApprovedStatus"").val() == ""Approved"" && $(""#ddlMaintenance option:selected"").text() == ""Closed"" && $(""#txtActivityVerifiedR");
            WriteLiteral(@"emark"").val() != """") {
            if (status == true) status = RequiredValue(""txtFinalCloseDate"", ""Final Closed Date required"");
        }

        //if (status == true) status = DateVerification(""txtFinalCloseDate"", ""Final Close Date should not be greater than current date"");
        var isfinal = ($(""input[name='Final']:checked"").val() == ""on"") ? ""1"" : ""0"";
        if (isfinal == 1) {
            if (status == true) {
                fDate = $(""#txtFinalCloseDate"").val();
                var today = new Date();
                var dateStart = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + (('0' + today.getDate()).slice(-2)) + 'T' + (('0' + today.getHours()).slice(-2)) + ':' + (('0' + today.getMinutes()).slice(-2)) + ':' + (('0' + today.getSeconds()).slice(-2));
                if (Date.parse(fDate) > Date.parse(dateStart)) {
                    Message(""Final Close Date can not be greater than current date time"", ""Alert"");
                    $(""#txtFromDate"").foc");
            WriteLiteral(@"us();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        if (isfinal == 1) {
            if (status == true) {
                fDate = $(""#txtFinalCloseDate"").val();
                var Alertdate = $(""#txtAlterDateTime"").val();
                // var dateStart = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + (('0' + today.getDate()).slice(-2)) + 'T' + (('0' + today.getHours()).slice(-2)) + ':' + (('0' + today.getMinutes()).slice(-2)) + ':' + (('0' + today.getSeconds()).slice(-2));
                if (Date.parse(fDate) < Date.parse(Alertdate)) {
                    Message(""Final Close Date can not be less than Alert date time"", ""Alert"");
                    $(""#txtFromDate"").focus();
                    status = false;
                }
                else {
                    status = true;
                }
            }
        }

        r");
            WriteLiteral(@"eturn status;
    }



    function SaveFaultMaintenanceApproverData() {
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {
            var checkDupli = true;
            // var equipstatus = $(""#ddlMaintenance"").val().split(""-"");
            var value = {
                FSMID: $(""#txtId"").val(),
                ApproverRemark: $(""#txtApproverRemark"").val(),
                ActivityVerifiedRemark: $(""#txtActivityVerifiedRemark"").val(),
                FinalCloseDate: $(""#txtFinalCloseDate"").val(),
                IsFinalClose: ($(""input[name='Final']:checked"").val() == ""on"") ? ""1"" : ""0"",
                CloserRemark: $(""#txtClosureRemark"").val(),
            };
            $.ajax({
                type: 'POST',
                url: ""/FaultMonitoring/FaultMaintenanceApprover/SaveUpdateData"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'objData': value, 'checkDupl");
            WriteLiteral(@"i': checkDupli }),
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
        }
    }



    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindTwoColumn(""ddlMaintenance"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID = 45 and Active=1 And IsApproved=1"");
        if (editRow.Status != """") {
            $(""#dd");
            WriteLiteral(@"lMaintenance"").val(editRow.Status + ""-"" + editRow.MTTSID);
        }
        else {
            $(""#ddlMaintenance"").val(""1-45"");
            $('#ddlMaintenance').find('option:contains(""Closed"")').attr(""disabled"", true);
            $('#ddlMaintenance').find('option:contains(""Faulty"")').attr(""disabled"", true);
        }
        $(""#txtId"").val($.trim(editRow.FSMID));
        $(""#txtIncidentCategory"").val($.trim(editRow.FIncidentCat));
        $(""#txtIncident"").val(editRow.LIncident);
        $(""#txtAlterDateTime"").val($.trim(editRow.AlertGeneratedDate).replace(""T"", "" ""));
        $(""#txtApprovedBy"").val(editRow.ApprovedByName);
        $(""#txtApprovedDate"").val($.trim(editRow.ApprovedDate).split(""."")[0].replace(""T"", "" ""));
        $(""#txtScheduleDate"").val($.trim(editRow.ScheduleDate).replace(""T00:00:00"", """"));
        $(""#txtApproverRemark"").val(editRow.ApproverRemark);
        $(""#txtActivityRemark"").val(editRow.ActivityRemark);
        $(""#txtApprovedStatus"").val(editRow.isApproved == 0 ? '");
            WriteLiteral(@"Pending' : 'Approved');
        $(""#txtActivityRemark"").val(editRow.ActivityRemark);
        if (editRow.isApproved == 1 && editRow.Status == 3) {
            $(""#divActivityVerifiedRemark"").css(""display"", ""block"");
            $(""#txtApproverRemark"").attr(""disabled"", ""true"");
            $(""#divIsFinal"").css(""display"", ""block"");
        }
        else {
            $(""#divActivityVerifiedRemark"").css(""display"", ""none"");
            $(""#txtApproverRemark"").removeAttr(""disabled"", ""false"");
            $(""#divIsFinal"").css(""display"", ""none"");
        }
        $(""#txtActivityVerifiedRemark"").val(editRow.ActivityVerifiedRemark);        
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit FaultSchedule Maintenance Approver</strong>"");
        GetCurrentPageNameEdit();
    }



</script>
");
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
