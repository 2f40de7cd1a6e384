#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Identity;

    #line default
    #line hidden
    #line 2 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 3 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 4 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 5 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 6 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 7 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using Microsoft.AspNetCore.Http;

    #line default
    #line hidden
    #line 8 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 9 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"
    using System.Data.SqlClient;

    #line default
    #line hidden
    #line 10 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 11 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 12 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 13 "D:\WORK\01. ClientProjects\02. TMS-Backup\20191211_Cluster Task\tms_web - commited\tms-webapp\Areas\Admin\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ae58d6849cda964be7ab0191d20fdb2d30c9a1d5", @"/Areas/Admin/Views/Vendor/CreateVendor.cshtml")]
    public class Areas_Admin_Views_Vendor_CreateVendor : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CompanyForm2\"");
            BeginWriteAttribute("class", " class=\"", 144, "\"", 152, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add Vendor</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/Vendor\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div id=\"divMessage\" class=\"alert\">\r\n    <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n    <label id=\"lblMessage\" />\r\n</div>\r\n\r\n<div id=\"divSetScrollBar\" style=\"overflow-y:scroll;    ");
            WriteLiteral(@"overflow-x: hidden;"">
    <div class=""q-container-scroll"">
        <form method=""post"" id=""VendorForm""");
            BeginWriteAttribute("class", " class=\"", 1281, "\"", 1289, 0);
            EndWriteAttribute();
            WriteLiteral(@" enctype=""multipart/form-data"">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""CompanyMaster""></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere VendorCode"">
                                <input type=""hidden"" id=""idvalue"" value=""0"" />
                                <div class=""w3-col s4"">
                                    <label>Vendor Name</label><span style=""color:red;"">*</span>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVendorName"" minlength=""4"" maxlength=""50"" required />
                                </div>
                            </div>
                       ");
            WriteLiteral(@" </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CompanyName"">
                                <div class=""w3-col s4"">
                                    <label>Vendor Code</label><span style=""color:red;"">*</span>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtVendorCode"" minlength=""4"" maxlength=""10"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ShortName"">
                                <div class=""w3-c");
            WriteLiteral(@"ol s4"">
                                    <label>Description</label><span style=""color:red;"">*</span>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtdescription"" minlength=""4"" maxlength=""100"" required />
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
                            <div class=""draghere CompanyCode"">
                                <div class=""w3-col s4"">
                                    <label>Contact Number</label>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtContac");
            WriteLiteral(@"tNumber"" minlength=""4"" maxlength=""12"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere CompanyName"">
                                <div class=""w3-col s4"">
                                    <label>Contact Person</label>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtContactPerson"" maxlength=""45"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
 ");
            WriteLiteral(@"                           <div class=""draghere ShortName"">
                                <div class=""w3-col s4"">
                                    <label>GST Number</label>

                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtgst"" maxlength=""15"" style=""text-transform:uppercase;"" required />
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
                            <div class=""draghere CompanyCode"">
                                <div class=""w3-col s4"">
                                    <label>Address</label>

                                </div>
                                <div class=""w3");
            WriteLiteral(@"-col s8"">
                                    <input type=""text"" id=""txtAddress"" minlength=""4"" maxlength=""100"" required />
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
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""chkActive"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""chkActive"" value=""0"" />InActive
                                </div>
                            </div>
  ");
            WriteLiteral(@"                      </div>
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
<script type");
            WriteLiteral("=\"text/javascript\">\r\n\r\n    $(document).ready(function () {\r\n\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            SaveVendor();\r\n        });\r\n\r\n        $(\'#btnBack\').hide();\r\n    });\r\n\r\n    $(\"#txtVendorName\").keypress(function (e) {\r\n        validName(\"txtVendorName\", \"Only Alphabet Allowed\", event);\r\n    });\r\n    $(\"#txtVendorCode\").keypress(function (event) {\r\n        ValidateSplChar(\"txtVendorCode\", \"Special characters not allowed\", event);\r\n    });\r\n    $(\"#txtdescription\").keypress(function (e) {\r\n        validName(\"txtdescription\", \"Only Alphabet Allowed\", event);\r\n    });\r\n    $(\"#txtContactNumber\").blur(function (event) {\r\n        ValidMobile(\"txtContactNumber\", \"Please enter valid Contact Number\", event);\r\n    });\r\n    $(\"#txtContactNumber\").keypress(function (event) {\r\n        validNumber(\"txtContactNumber\", \"Only numeric values are allowed\", event);\r\n    });\r\n    $(\"#txtContactPerson\").keypress(function (e) {\r\n        validName(\"txtContactPerson\", \"Only Alphabet Allowed\", event);\r\n    });");
            WriteLiteral("\r\n    $(\"#txtgst\").keypress(function (event) {\r\n        ValidateSplChar(\"txtgst\", \"Special characters not allowed\", event);\r\n    });\r\n    $(\"#txtgst\").blur(function (event) {\r\n        ValidateGst(\"txtgst\", \"Please enter valid GST number\", event);\r\n    });\r\n    $(\"#txtAddress\").keypress(function (event) {\r\n        ValidateAddress(\"txtAddress\", \"Special characters not allowed except ()+-;:.,/\", event);\r\n    });\r\n\r\n    function IsValidControl() {\r\n        var status = true;\r\n        if (status == true) status = RequiredValueSpace(\"txtVendorName\", \"Vendor name required\");\r\n        if (status == true) status = RequiredValueSpace(\"txtVendorCode\", \"Vendor code required\");\r\n        if (status == true) status = RequiredValueSpace(\"txtdescription\", \"Description required\");\r\n        return status;\r\n    }\r\n\r\n\r\n    function SaveVendor() {\r\n        var isvalidateok = IsValidControl();\r\n        if (isvalidateok == true) {\r\n            var value = {\r\n                ID: $(\"#idvalue\").val(),\r\n                VendorName: $(\"#t");
            WriteLiteral("xtVendorName\").val().trim(),\r\n                VendorCode: $(\"#txtVendorCode\").val().trim(),\r\n                Description: $(\"#txtdescription\").val().trim(),\r\n                ContactNo: $(\"#txtContactNumber\").val().trim(),\r\n                ContactPerson: $(\"#txtContactPerson\").val().trim(),\r\n                GSTNo: $(\"#txtgst\").val().trim(),\r\n                Address: $(\"#txtAddress\").val().trim(),\r\n                Active: $(\"input[name=\'chkActive\']:checked\").val()\r\n            };\r\n            $.ajax({\r\n                type: \'POST\',\r\n                url: \"/Admin/Vendor/CreateOrUpdate\",\r\n                contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n                dataType: \"json\",\r\n                data: ({ \'objven\': value }),\r\n                async: false,\r\n                success: function (data) {\r\n                    if (data[0].status == \"success\") {\r\n                        Message(data[0].Message, data[0].status, 1500);\r\n                        $(\"#txtVendorName\").val(\" \");\r\n           ");
            WriteLiteral(@"             $(""#txtVendorCode"").val("" "");
                        $(""#txtdescription"").val("""");
                        $(""#txtContactNumber"").val("" "");
                        $(""#txtContactPerson"").val("" "");
                        $(""#txtgst"").val("" "");
                        $(""#txtAddress"").val("" "");
                    }
                    else {
                        Message(data[0].Message, data[0].status, 1500);
                        if (data[0].Message.includes('Code')) {
                            $(""#txtVendorCode"").focus();
                        }
                        else {
                            $(""#txtVendorName"").focus();
                        }
                        
                    }
                },
                error: function () {
                }
            });
        }

    }



    function DisplayEditData(editRow) {

        $(""#idvalue"").val($.trim(editRow.ID));

        $.ajax({
            type: 'POST',
           ");
            WriteLiteral(" url: \"/Vendor/GetRecord\",\r\n            data: ({ \'id\': $.trim(editRow.ID) }),\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            dataType: \"json\",\r\n            async: false,\r\n            success: function (data) {\r\n                $(\"#txtVendorName\").val($.trim(data.VendorName));\r\n                $(\"#txtVendorCode\").val($.trim(data.VendorCode));\r\n                $(\"#txtdescription\").val($.trim(data.Description));\r\n                $(\"#txtContactNumber\").val($.trim(data.ContactNo));\r\n                $(\"#txtContactPerson\").val($.trim(data.ContactPerson));\r\n                $(\"#txtgst\").val($.trim(data.GSTNo));\r\n                $(\"#txtAddress\").val($.trim(data.Address));\r\n                $(\"input[name=\'chkActive\'][value=\'\" + editRow.Active + \"\']\").prop(\"checked\", 1);\r\n                $(\".btnSave\").text(\"Update\");\r\n                GetCurrentPageNameEdit();\r\n            },\r\n            error: function (data, status, jqXHR) {\r\n            }\r\n        });\r\n    }\r\n\r\n\r\n</script>\r\n");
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
