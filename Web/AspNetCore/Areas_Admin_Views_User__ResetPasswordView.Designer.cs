namespace AspNetCore
{
    using System.Threading.Tasks;
#line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"3c419b41b3ac1ecab8202af7daffb99f1ee0159e", @"/Areas/Admin/Views/User/_ResetPasswordView.cshtml")]
    public class Areas_Admin_Views_User__ResetPasswordView : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line hidden
#pragma warning restore 1998
#pragma warning disable 0169

            BeginContext(66, 3560, true);
            WriteLiteral(@"<style>
    .q-container .heading span {
        float: right !important;
    }
</style>


<script type=""text/javascript"">

    $(document).ready(function () {
        GetUILayout(""ResetPassword"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) { UpdateResetPassword(); }
        });
        //DefaultStatus();

        $(""#btnUpdateUI"").click(function () {
            SaveUserLayout();
            GetUILayout(""ResetPassword"");
        });
        checkfloatvalue();
    });
            // for get IsFloatRequired column data from muserrole table added by zalvilor(22-01-2025)
       function checkfloatvalue() {
var Floatvalue = ");
            EndContext();
            BeginContext(3627, 24, false);
            Write(ViewBag.IsFloatRequired);

#line default
#line hidden
            EndContext();
            BeginContext(3651, 4824, true);
            WriteLiteral(@";
if (Floatvalue == 1) {
    document.getElementById(""tooltip-container"").innerHTML = `
        <div class=""tooltip-content"">

            <ul id=""tooltipdata"">
                <li>All Type Password Accepted.</li>
                <li>Example :12345,Abcde etc.</li>

            </ul>
        </div>`;
}
else {
    document.getElementById(""tooltip-container"").innerHTML = `
        <div class=""tooltip-content"">
            Password must:
            <ul id=""tooltipdata"">
<li>Be at least 8 characters long</li>
                <li>Include at least 1 Numeric letter</li>
                <li>Include at least 1 Uppercase and 1 Lowercase letter</li>              
                <li>Include at least 1 special character</li>
            </ul>
        </div>`;
}
    }
</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""ResetPasswordForm2"" class="""">
                <label class=""HeadTitle w3-margin-right""><strong>Add New User</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"">
            <span><a href=""/Admin/User/Reset"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!--------------------------------------------------");
            WriteLiteral(@"-------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""ResetPasswordForm"" class="""">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""ResetPasswordMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere EmployeeCode"">
                                <div class=""w3-col s4"">
                                    <label>Employee Code</label>
                                    <span class=""editIcon  fa fa-edit"" id=""EmployeeCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
       ");
            WriteLiteral(@"                             <input type=""text"" id=""txtEmployeeCode"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere UserName"">
                                <div class=""w3-col s4"">
                                    <label>User Name</label>
                                    <span class=""editIcon  fa fa-edit"" id=""UserName"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtUserName"" disabled />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div ");
            WriteLiteral(@"class=""drophere"">
                            <div class=""draghere OldPassword"">
                                <div class=""w3-col s4"">
                                    <label>Old Password</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""OldPassword"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""password"" id=""txtOldPassword"" maxlength=""20"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
           ");
            WriteLiteral(@"         <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere NewPassword"">
                                <div class=""w3-col s4"">
                                    <label>New Password</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""NewPassword"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"" style=""display:flex; position: relative;"">
                                    <input type=""password"" id=""txtNewPassword"" maxlength=""20"" required />
                                    <i cla");
            WriteLiteral(@"ss=""fa fa-info-circle tooltip-icon""></i>
                                    <div id=""tooltip-container""></div>

                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere C");
            WriteLiteral(@"onfirmPassword"">
                                <div class=""w3-col s4"">
                                    <label>Confirm Password</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""ConfirmPassword"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""password"" id=""txtConfirmPassword"" maxlength=""20"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div");
            WriteLiteral(@" class=""drophere"">
                            <div class=""draghere""></div>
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
<style>
    .tooltip-icon {
        margin-left: 8px;
        cursor: pointer;
        color: #007BFF;
        margin-top: 6px;
    }

    .tooltip-content {
        display: none;
        position: absolute;
        top: 25px;
        left: 235px;
        background-color: #fff;
        color: #000;
        padding: 10px;
        border: 1px solid #ccc;
        border-radius: 5px;
        box-shadow: 0 2px");
            WriteLiteral(@" 6px rgba(0, 0, 0, 0.2);
        z-index: 1000;
        width: 270px;
        font-size: 12px;
    }

    .w3-col.s8:hover .tooltip-content {
        display: block;
    }

    input[type=text], [type=password], textarea, [type=search], [type=date], [type=number], [type=file], [type=time], optgroup {
        font: inherit;
        margin: 0;
        border-radius: 2px;
        padding: 3px 5px;
        background-color: transparent;
        width: 210px;
        color: white;
    }
</style>
<script type=""text/javascript"">
    function SaveUserLayout() {
        var HtmlData = $(""#ResetPasswordForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#ResetPasswordForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on('click', function () {
        makeDraggabl");
            WriteLiteral(@"e();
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
        if (status == true) status = RequiredValue(""txtOldPassword"", ""Old password required"");
        if (status == true) status = RequiredValue(""txtNewPassword"", ""New password required"");
        if (statu");
            WriteLiteral(@"s == true) status = RequiredValue(""txtConfirmPassword"", ""Confirm password required"");
        if (status == true) {
            status = CheckConfirmPass(""txtNewPassword"", ""txtConfirmPassword"", ""Confirm password does not match"", event);
            $(""#txtConfirmPassword"").focus();
        }
        return status;
    }

    function UpdateResetPassword() {
        var Id = $(""#txtStatus"").val();
        var oldPass = $(""#txtOldPassword"").val();
        var newPass = $(""#txtNewPassword"").val();

        oldresetpassData = localStorage.getItem('ResetpassOldData');
        var isSuccess = SaveResetPass(""/Admin/User/UpdateResetPassword"", oldPass, newPass, Id, false);
        if (isSuccess == ""success"") { SaveChangeHistoryData(""/Createdatahistory"", oldresetpassData, Id); localStorage.removeItem('ResetpassOldData'); }
        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset""); $(""#txtOldPassword"").focus();
        }
    }

    /// displayEditData To bind ui controls ");
            WriteLiteral(@"with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        localStorage.item = JSON.stringify({});
        $(""#txtStatus"").val($.trim(editRow.ID));        //ID Is UserInfoID
        $(""#txtUserid"").val($.trim(editRow.UserID));
        $(""#txtEmployeeCode"").val($.trim(editRow.EmployeeCode));
        $(""#txtUserName"").val($.trim(editRow.UserName));
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Reset Password</strong>"");
        localStorage.setItem(""ResetpassOldData"", JSON.stringify(editRow));


        var userId = $.trim(editRow.UserID);

        $.ajax({
            type: 'POST',
            url: ""/GetfloatstatusParmaeter"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            data: ({ 'userId': $.trim(editRow.UserID) }),
            success: function (Result) {
");
            WriteLiteral(@"                if (Result[0].status == ""success"") {
                    document.getElementById(""tooltip-container"").innerHTML = `
        <div class=""tooltip-content"">
 Password must:
            <ul id=""tooltipdata"">
                <li>All Type Password Accepted.</li>
                <li>Example :12345,Abcde etc.</li>

            </ul>
        </div>`;
                }
                else {
                    document.getElementById(""tooltip-container"").innerHTML = `
        <div class=""tooltip-content"">
            Password must:
            <ul id=""tooltipdata"">
<li>Be at least 8 characters long</li>
                <li>Include at least 1 Numeric letter</li>
                <li>Include at least 1 Uppercase and 1 Lowercase letter</li>
                <li>Include at least 1 special character</li>
            </ul>
        </div>`;
                }
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
");
            WriteLiteral(@"            }
        });
    }




    //function for ResetPassword
    function SaveResetPass(url, oldPassword, newPassword, id, async = true) {
        var saveStatus = """";
        $.ajax({
            type: 'POST',
            url: url,
            async: async,
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: ({ 'oldPassword': oldPassword, 'newPassword': newPassword, 'id': id }),
            success: function (Result) {
                saveStatus = Result[0].status;
                if (Result[0].status == ""success"") {
                    $(""form"").trigger(""reset""); $(""#txtOldPassword"").focus();
                    //Message(Result[0].Message, Result[0].status, 2000);

                    if (Result[0].Message.split(""."")[1] == 'True') {
                        Message(Result[0].Message.split(""."")[0], Result[0].status, 2000);
                        window.setTimeout(function () {
                            Logout(4);
                        }, 1000);
                    }
   ");
            WriteLiteral(@"                 else {
                        Message(Result[0].Message.split(""."")[0], Result[0].status, 2000);
                        docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                        window.setTimeout(function () {
                            window.location.reload();
                        }, 1000);
                    }
                    
                }
                else {
                    if (Result[0].Message.includes(""Old"")) {
                        Message(Result[0].Message, Result[0].status, 2000, ""txtOldPassword"");
                    }
                    else {
                        Message(Result[0].Message, Result[0].status, 2000, ""txtNewPassword"");
                    }

                }
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
            }
        });
        return saveStatus;
    }








</script>

");
            EndContext();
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
