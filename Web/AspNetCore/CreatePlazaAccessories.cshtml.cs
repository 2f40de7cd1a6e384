#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ed44ff49dbc820f531fe268f56b842521cfb1b1b", @"/Areas/Admin/Views/PlazaAccessories/CreatePlazaAccessories.cshtml")]
    public class Areas_Admin_Views_PlazaAccessories_CreatePlazaAccessories : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("<div class=\"heading\">\r\n    <div class=\"w3-row\">\r\n        <div class=\"w3-col s4\">\r\n            <form action=\"/\" method=\"post\" id=\"CompanyForm2\"");
            BeginWriteAttribute("class", " class=\"", 142, "\"", 150, 0);
            EndWriteAttribute();
            WriteLiteral(">\r\n                <label class=\"HeadTitle w3-margin-right\"><strong>Add Plaza Accessories</strong></label>\r\n                <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"></label>\r\n            </form>\r\n        </div>\r\n        <div class=\"w3-col s8 w3-right-align\" id=\"btnBackToList\">\r\n            <span><a href=\"/Admin/PlazaAccessories\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<div id=\"divMessage\" class=\"alert\">\r\n    <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n    <label id=\"lblMessage\" />\r\n</div>\r\n\r\n<div id=\"divSetScrollBar\" style=\"overflow-y:scroll; overflow-x: hidden;\">\r\n    <div class=\"q-container-scroll\">\r\n        <form method=\"post\" id=\"VendorForm\"");
            BeginWriteAttribute("class", " class=\"", 1297, "\"", 1305, 0);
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
                                    <label>Equipment Type</label><span style=""color:red;"">*</span>

                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddltype"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
            </div>
 ");
            WriteLiteral(@"           <div id=""divPlazaItem"">
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere ItemCategory"">
                                    <div class=""w3-col s4"">
                                        <label>Item Category</label><span style=""color:red;"">*</span>

                                    </div>
                                    <div class=""w3-col s8"">
                                        <select id=""ddlItemCategory"">
                                            <option>-Select-</option>
                                        </select>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div cla");
            WriteLiteral(@"ss=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere CompanyName"">
                                    <div class=""w3-col s4"">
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
                  ");
            WriteLiteral(@"              <div class=""draghere ShortName"">
                                    <div class=""w3-col s4"">
                                        <label> Short Description</label><span style=""color:red;"">*</span>

                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtshortdescription"" minlength=""4"" maxlength=""20"" required />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-row"" id=""divTLC"" hidden>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere ShortName"">
                                    ");
            WriteLiteral(@"<input type=""hidden"" id=""txtlaneconfigid"" required />
                                    <input type=""hidden"" id=""txtlanedtlid"" required />
                                    <div class=""w3-col s4"">
                                        <label> Is TLC</label>

                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""checkbox"" id=""chktlc"" class=""tlcclass"" required />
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
                       ");
            WriteLiteral(@"                 <label>Status</label>
                                    </div>
                                    <div class=""w3-col s8"">
                                        <input type=""radio"" name=""chkActive"" value=""1"" checked=""checked"" />Active
                                        <input type=""radio"" name=""chkActive"" value=""0"" />InActive
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>Is Network</label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkIsNetwork"" class=""w3-check"" type=""checkbox"" style=""height: 21px; width: 15px; margin-left: -55px; margin-top: -7px;"">
                  ");
            WriteLiteral(@"                  </div>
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
                </div>
                <div class=""w3-row"">
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>ROL</label>
                                    </div>
              ");
            WriteLiteral(@"                      <div class=""w3-col s8"">
                                        <input type=""text"" id=""txtRol"" maxlength=""2"" required />
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>
                    <div class=""w3-third"">
                        <div class=""w3-row"">
                            <div class=""drophere"">
                                <div class=""draghere"">
                                    <div class=""w3-col s4"">
                                        <label>Is Critical</label>
                                    </div>
                                    <div class=""w3-col s3"">
                                        <input id=""chkIsCritical"" class=""w3-check"" type=""checkbox"" style=""height: 21px; width: 15px; margin-left: -55px; margin-top: -7px;"">
                                    </div>
                                </div>
     ");
            WriteLiteral(@"                       </div>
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
            </div>
            <div id=""divGridView"" class=""GridView"">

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

    $(document).ready(function () {
        BindDDL(""ddltype"", ""tollxpert");
            WriteLiteral(@""", 18, true, ""4,2"");
        BindUnionColumnData(""ddlItemCategory"");
        //BindComboData(""ddlItemCategory"", ""LaneConfigID"", ""Description"", ""mlaneconfigtype"", ""Active=1 And IsApproved=1 And HTypeID=2"", false, false);
        $('#btnBack').hide();
        $(""#ddltype"").val(""4-18"");
        $(""#btnSave"").on(""click"", function () {
            SavePlazaAccessories();
        });
        $(""#txtRol"").keypress(function (event) {
            validNumber(""txtRol"", ""Only numeric values are allowed"", event);
        });
        // - Change the UI Layout according ddl.--------------------------------
        $(""#ddltype"").on('change', function () {

            var ddlValue = $(""#ddltype"").val();
            if (ddlValue.split(""-"")[0] == 2) {
                $(""#divTLC"").hide();
                $(""#divPlazaItem"").hide();
                $(""#divGridView"").show();
                BindHardware();

            }
            else if (ddlValue.split(""-"")[0] == 4) {
                $(""#divTLC"").hide()");
            WriteLiteral(@";
                $(""#divPlazaItem"").show();
                $(""#divGridView"").hide();
            }
            else {
                $(""#divTLC"").hide();
                $(""#divPlazaItem"").hide();
                $(""#divGridView"").hide();
            }
        });

    });

    $(""#txtdescription"").keypress(function (event) {
        ValidateSplChar(""txtdescription"", ""Special characters not allowed"", event);
    });
    $(""#txtshortdescription"").keypress(function (event) {
        ValidateSplChar(""txtshortdescription"", ""Special characters not allowed"", event);
    });


    function IsValidControl() {
        var status = true;
        var equipTyp = $(""#ddltype"").val().split(""-"")[0];
        if (status == true && equipTyp == 4) status = RequiredDropdown(""ddltype"", ""Equipment type required"");
        if (status == true && equipTyp == 4) status = RequiredDropdown(""ddlItemCategory"", ""Item category required"");
        if (status == true && equipTyp == 4) status = RequiredValueSpace(""");
            WriteLiteral(@"txtdescription"", ""Description required"");
        if (status == true && equipTyp == 4) status = RequiredValueSpace(""txtshortdescription"", ""Short description required"");
        if (status == true && equipTyp == 4) status = ShortNameValidate(""txtdescription"", ""txtshortdescription"", ""Short name should be less than or equal to description"");

        if (status == true) {
            var NumericCheck = $(""#txtdescription"").val();
            if ($.isNumeric(NumericCheck)) {
                Message(""Description not allowed only numeric"");
                $(""#txtdescription"").focus();
                status = false;
            }
            else {
                status = true;
            }
        }

        if (status == true) {
            var NumericCheck = $(""#txtshortdescription"").val();
            if ($.isNumeric(NumericCheck)) {
                Message(""Short description not allowed only numeric"");
                $(""#txtshortdescription"").focus();
                status = false;
 ");
            WriteLiteral(@"           }
            else {
                status = true;
            }
        }

        return status;
    }


    function SavePlazaAccessories() {
        if ($(""#chktlc"").prop(""checked"") == true) {
            $('#txtlaneconfigid').val(""26"");
            $('#txtlanedtlid').val(""63"");
        }
        else {
            $('#txtlaneconfigid').val(""0"");
            $('#txtlanedtlid').val(""0"");
        }
        var isvalidateok = IsValidControl();
        if (isvalidateok == true) {

            var isSubitem = $(""#ddlItemCategory"").val().split(""-"")[1];
            var mttCId, icitypeId, subEquipId = """";
            if (isSubitem == ""41"") {
                mttCId = $(""#ddlItemCategory"").val().split(""-"")[1];
                icitypeId = $(""#ddlItemCategory"").val().split(""-"")[0];
            }
            else {
                mttCId = 0;
                icitypeId = 0;
                subEquipId = $(""#ddlItemCategory"").val().split(""-"")[0];
            }


            ");
            WriteLiteral(@"var value = {
                ID: $(""#idvalue"").val(),
                MTTHID: $(""#ddltype"").val().split(""-"")[1],
                HTYPEID: $(""#ddltype"").val().split(""-"")[0],
                Description: $(""#txtdescription"").val().replace(/\s+/g, ' ').trim(),
                ShortDesc: $(""#txtshortdescription"").val().replace(/\s+/g, ' ').trim(),
                LaneConfigID: $(""#txtlaneconfigid"").val(),
                LaneConfigDtlID: $(""#txtlanedtlid"").val(),
                Active: $(""input[name='chkActive']:checked"").val(),
                IsNetwork: $('#chkIsNetwork').prop('checked') == true ? 1 : 0,

                MTTICID: mttCId,
                ICTypeID: icitypeId,
                SubEquipID: subEquipId,

                IsROL: $(""#txtRol"").val(),
                IsCritical: $('#chkIsCritical').prop('checked') == true ? 1 : 0,
            };

            var type = $(""#ddltype"").val().split(""-"")[0];
            if (type == 2) {
                var infoJson = [];
                ");
            WriteLiteral(@"var rowCount = $('#documentTable tr');

                for (var i = 1; i < rowCount.length; i++) {
                    var textBoxId = $(""input"", rowCount[i]);
                    if ($(""#hardwareCheckedBox_"" + i)[0].checked) {
                        infoJson.push(""{'ID':"" + textBoxId[1].id + "",'HTypeID':"" + $(""#ddltype"").val().split(""-"")[0] + "",'IsROL':'"" + textBoxId[2].value + ""' }"");
                    }
                } // end for loop.
            }

            $.ajax({
                type: 'POST',
                url: ""/Admin/PlazaAccessories/CreateOrUpdate"",
                contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
                dataType: ""json"",
                data: ({ 'plazaaccess': value, 'infoJson': JSON.stringify(infoJson), 'type': type }),
                async: false,
                success: function (data) {
                    if (data[0].status == ""success"") {
                        Message(data[0].Message, data[0].status, 1500);
         ");
            WriteLiteral(@"               $(""#ddltype"").val(0);
                        $(""#ddlItemCategory"").val(0);
                        $(""#txtdescription"").val("""");
                        $(""#txtshortdescription"").val("""");
                        $('#chktlc').prop('checked', false);
                        $('#chkIsNetwork').prop('checked', false);
                        $(""#txtRol"").val("""");
                        $('#chkIsCritical').prop('checked', false);
                        $(""#divTLC"").hide();
                        $(""#divGridView"")[0].innerHTML = """";
                        $(""#divGridView"").removeAttr(""style"");
                    }
                    else {
                        Message(data[0].Message, data[0].status, 1500);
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
            type: 'POST'");
            WriteLiteral(@",
            url: ""/PlazaAccessories/GetRecord"",
            data: ({ 'id': $.trim(editRow.ID) }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (data) {
                $('#ddltype').find('option:contains(""Hardware"")').attr(""disabled"", true);
                $(""#ddltype"").val($.trim(data.HTYPEID) + ""-"" + $.trim(data.MTTHID));
                if (data.SubEquipID != 0) {
                    $(""#ddlItemCategory"").val(data.SubEquipID + ""-"" + 0);
                }
                else {
                    $(""#ddlItemCategory"").val($.trim(data.ICTypeID) + ""-"" + $.trim(data.MTTICID));
                }
                
                $(""#txtdescription"").val($.trim(data.Description));
                $(""#txtshortdescription"").val($.trim(data.ShortDesc));
                $(""input[name='chkActive'][value='"" + editRow.Active + ""']"").prop(""checked"", 1);
                $('#chkIsNetw");
            WriteLiteral(@"ork').prop('checked', data.IsNetwork);

                if ($.trim(data.HTYPEID) == 2) {
                    $(""#divTLC"").hide();
                }
                else {
                    $(""#divTLC"").hide();
                }
                if (data.LaneConfigID == 26 && data.LaneConfigDtlID == 63) {
                    $(""#chktlc"").prop(""checked"", true);
                }

                $(""#txtRol"").val($.trim(data.IsROL));
                $('#chkIsCritical').prop('checked', data.IsCritical);

                $("".btnSave"").text(""Update"");
                GetCurrentPageNameEdit();
            },
            error: function (data, status, jqXHR) {
            }
        });
    }


    function BindHardware() {
        $.ajax({
            type: 'POST',
            url: ""/Admin/PlazaAccessories/GetHardwareDetail/"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: func");
            WriteLiteral(@"tion () { $(""#loader"").show(); },
            success: function (result) {

                //#region Bind Hardware Details ---------------------------------------------.

                $(""#divGridView"")[0].innerHTML = """";
                $(""#divGridView"").css({ ""overflow-y"": ""scroll"", ""height"": ""350px"" });
                var table = `<button type=""button"" class=""w3-left-align accordionuser"" id=""btnAccordionName"" style=""width: 100% !important;"">Hardware Details <span style=""color:red;""></span></button>
                <div id=""document"" class=""w3-container"" style="" border-top:none;"">
                <table id=""documentTable"">
                    <tbody>
                        <tr>
                            <td></td>
                            <td style=""width:35%"">Hardware</td>
                            <td>ROL</td>
                            <td></td>
                        </tr>`;
                for (var i = 0; i < result.length; i++) {
                    table = table + `<tr>");
            WriteLiteral(@"

                            <td><input style=""padding:-1px; width: 34px; height: 12px;"" align='left' type=""checkbox"" id=""hardwareCheckedBox_`+ (i + 1) + `"" name="""" value="" "" checked ></td>
                            <td><input style="""" type=""text"" name=""Hardware[]"" title=""Hardware""  id=""` + EncodeHtml(result[i].LaneConfigID) + `"" value=""` + EncodeHtml(result[i].Description) + `"" disabled/></td>
                            <td><input type=""text"" name=""IsRoll[]"" title=""Make"" autocomplete=""off"" value=""` + EncodeHtml(result[i].IsRoll == null ? """" : result[i].IsRoll) + `"" /></td>
                           <td></td>
                        </tr>`;
                }
                table = table + `</tbody></table></div>`;
                $(""#divGridView"").append(table);

                //#endregion
            },
            error: function (data) { },
            complete: function () { $(""#loader"").hide(); }
        });// end ajax
    }






    function EncodeHtml(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

    function BindUnionColumnData(controlId) {
        var data;
        $.a");
            WriteLiteral(@"jax({
            type: 'POST',
            url: ""/GetComboUnionItems"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (Result) {
                data = JSON.stringify(Result);
                var AllList = JSON.parse(data);
                $('#' + controlId).empty();
                $('#' + controlId).append($('<option>').text(""-SELECT-"").attr('value', 0));
                for (var index in AllList) {
                    $('#' + controlId).append($('<option>').text(AllList[index][2]).attr('value', (AllList[index][0] + ""-"" + AllList[index][1])));
                }
            },
            error: function (data, status, jqXHR) {
                //alert(jqXHR + ""    error"" + data + status);
            }
        });
        // return data;
    }



</script>

<style>

    .accordionuser {
        background-color: #2a3139;
        color: #fff;
        cursor: point");
            WriteLiteral(@"er;
        width: 100%;
        transition: 0.4s;
    }



        .accordionuser + div {
            margin-bottom: 20px;
            border-radius: 0 0 5px 5px;
        }

        .active, .accordionuser:hover {
            background-color: transparent !important;
        }

        .accordionuser:after {
            content: '\002B';
            content: '\25BC';
            color: var(--q-green);
            font-weight: bold;
            margin-left: 5px;
            transition: transform 2.0s ease-out;
            transform: rotateX(180);
        }

    .active:after {
        content: '\2212';
        content: '\25B2';
    }

    .paneluser {
        padding: 0 0px;
        background-color: transparent;
        max-height: 0;
        overflow: hidden;
        transition: max-height 0.2s ease-out;
        margin-top: 10px;
    }

    /* tr td input[type=text], tr td input[type=button], tr td [type=number], optgroup {
        width: auto;
    }*/

    .line ");
            WriteLiteral(@"{
        border: groove 1px grey;
    }

    div .searchCityList {
        position: relative;
        z-index: 9999;
        background-color: transparent;
        border: solid 2px grey;
        color: white;
        padding: 10px 5px;
        border-radius: 0 5px 0 5px;
    }

    input[type=""text""]:disabled {
        background: #555;
    }

    tr td .addDocument, tr td .add {
        color: #87b331;
    }

    tr td i {
        outline: outset 1px grey;
        outline-offset: 5px;
        cursor: pointer;
        margin: 2px 8px;
    }

        tr td i:hover {
            outline: inset 1px #87b331;
            outline-offset: 5px;
            cursor: pointer;
        }

    tr td .del {
        color: #f00;
    }

    .specialNote {
        position: relative;
        left: 0px;
        font-size: 11px;
        color: var(--q-warning);
        word-spacing: 1px;
        font-family: Oswald;
        letter-spacing: 1px;
    }

    #txtMobileNumber:befor");
            WriteLiteral(@"e {
    }

    #divHO {
        position: absolute !important;
        left: 50% !important;
    }

    .close {
        cursor: pointer;
        position: absolute;
        right: 0%;
        padding: 12px 16px;
        transform: translate(0%, -50%);
        font-size: xxx-large
    }


    th {
        color: var(--q-green);
    }

    tr {
        background-color: #1f1f1e;
    }

    #divTransDtl {
        margin-top: -11px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 400px;
        border-width: 3px;
    }

    #divTransDtl {
        animation-direction: reverse;
    }

    #divTransDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 100px;
        width: 50%;
        position: absolute;
        z-index: 100;");
            WriteLiteral("\r\n    }\r\n</style>");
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
