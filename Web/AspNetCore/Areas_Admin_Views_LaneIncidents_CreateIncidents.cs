#pragma checksum "E:\SVN\Project_V3\tms-webapp\Areas\Admin\Views\LaneIncidents\CreateIncidents.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "dcf558caac4319dc19500112b50132c1622293cc"
namespace AspNetCore
{
    #line hidden
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"dcf558caac4319dc19500112b50132c1622293cc", @"/Areas/Admin/Views/LaneIncidents/CreateIncidents.cshtml")]
    public class Areas_Admin_Views_LaneIncidents_CreateIncidents : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        GetUILayout(""LaneIncidents"");
        FormSaveMode();
        //BindComboData(""ddlIFastagRejType"", ""MIAFRTypedID"", ""Description"", ""MLaneIncidentAndFastagRejType"", ""Active=1 and isApproved=1"");
        BindDDL(""ddlIFastagRejType"", ""fastagrejtype"");
      // BindDDL(""ddlIncidentType"", ""master"", 40);
        BindDDL(""ddlReasonCode"", ""reasoncode"");
        BindTwoColumn(""ddlIncidentType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID=40 and Active=1 and isApproved=1"");
        //var whereCondition = ""A.IsFastagRevenue=1"";
        //BindComboData(""ddlReasonCode"", ""B.LIncidentID"", ""B.ShortDescription"", ""MLaneIncidentAndFastagRejType A inner join MLaneIncidents B on B.MIAFRTypedID=A.MIAFRTypedID"", whereCondition);
        // BindComboData(""ddlReasonCode"", ""MIAFRTypedID"", ""Description"", ""MLaneIncidentAndFastagRejType"", ""Active=1 and isApproved=1"");

        $(""#ddlIFastagRejType"").on(""change"", function () {
       ");
            WriteLiteral(@"     var id = $(""#ddlIFastagRejType"").val();
            if (id > 0) {
                $(""#ddlDesc""); BindComboData(""ddlDesc"", ""LIncidentID"", ""Description"", ""mlaneincidents"", ""MIAFRTypedID = "" + id);
            } else { $(""#ddlDesc""); $(""#ddlDesc"").val(0); }
        });

        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateIncidents(2);
                } else {
                    SaveUpdateIncidents(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtDescription"").keypress(function (event) {
            ValidateCode(""txtDescription"", ""Special characters not allowed except &*()_-+:;/.,"", event);
        });
        $(""#txtShortDesc"").keypress(function (event) {
            ValidateCode(""txtShortDesc"", ""Special characters not allowed except &*()_-+:;/.,"", event);
        });

        $(""#btnUpdateUI"").click(function () {
  ");
            WriteLiteral(@"          SaveIncidentsLayout();
            GetUILayout(""LaneIncidents"");
        });


        // ----Change the Label text according the Dropdown selected text.--------------------------------
        $(""#ddlIFastagRejType"").on('change', function () {
            var ddlValue = $(""#ddlIFastagRejType option:selected"").text();
            if (ddlValue != ""-SELECT-"") {
                var str = ddlValue;
                var res = str.slice(15);

                $(""#lblDescription"").text(ddlValue);
            }
            else {
                $(""#lblDescription"").text(""Description"");
            }

        });


        // ----Show/Hide dropdown according to checkbox checked or not.----------
        $('#chkfastag').click(function () {
            if (this.checked == true) {
                $(""#divReason"").show();
            }
            else {
                $(""#divReason"").hide();
            }
        });

        //");
            WriteLiteral(@" ----Reset page on Reset button click.----------
        $('#btnCancelForm').click(function () {
            $(""#divReason"").hide();
            $(""#lblDescription"").text(""Description"");
            $(""#getDesc"").hide();
            $(""#divDescDtl"").hide();
            $(""#divIncidentType"").hide();
        });


        // ----Show/hide the Label text according the Dropdown selected text.--------------
        $(""#ddlIFastagRejType"").on('change', function () {
            $(""#ddlDesc option[value='0']"").remove();
            var ddlValue = $(""#ddlIFastagRejType"").val();
            if (ddlValue != ""0"") {
                $(""#getDesc"").show();
            }
            if (ddlValue == ""0"") {
                $(""#getDesc"").hide();
                $(""#divDescDtl"").hide();
            }

            //----------------for showing Incident Colour and Type------------------------------
            var id = $(""#ddlIFastagRejType"").val();
            if (id == 7) {
                $(""#divIncide");
            WriteLiteral(@"ntType"").show();
            } else {
                $(""#divIncidentType"").hide();
            }

        });

        $(""#getDesc"").click(function () {
            $(""#divDescDtl"").show();
        });
        // -----------------------end----------------------------

    });

    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {
            if (e.key === ""Escape"" || e.which == 27) {
                $(""#divDescDtl"").hide(400).animate({
                    duration: 1200
                });
            }
        });
    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""LaneIncidentsForm2""");
            BeginWriteAttribute("class", " class=\"", 4903, "\"", 4911, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Lane Incidents</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
");
            WriteLiteral("            <span><a href=\"/Admin/LaneIncidents\">< Back to List</a></span>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<!-- model contents ----------------------------->\r\n<div id=\"showUIModal\"></div>\r\n<!---------------------------------------------------------->\r\n<!---------------------------------------------------------->\r\n<div class=\"row\">\r\n    <div class=\"col-md-4\">\r\n        <div id=\"divMessage\" class=\"alert\">\r\n            <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n            <label id=\"lblMessage\" />\r\n        </div>\r\n        <form method=\"post\" id=\"LaneIncidentsForm\"");
            BeginWriteAttribute("class", " class=\"", 6316, "\"", 6324, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>
            <div class=""w3-container"" id=""LaneIncidentsMaster""></div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere FastagRejType"">
                                <div class=""w3-col s5"">
                                    <label>Incident And Fastag RejType</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""FastagRejType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlIFastagRejType"">
                                        <option value=""0"">-SELECT-</option>
                             ");
            WriteLiteral(@"       </select>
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
                            <div class=""draghere Description"">
                                <div class=""w3-col s5"">
                         ");
            WriteLiteral(@"           <label id=""lblDescription"">Description</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""Description"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtDescription"" maxlength=""100"" required />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <i id=""getDesc"" hidden style=""cursor:pointer; color:#ec9108;"" title=""Click to view selected list"">
                                    <span class=""fa fa-eye""></span>
                                </i>
                                <div id=""d");
            WriteLiteral(@"ivDescDtl"" class=""InformationWindow"" style=""display:none"">
                                    <span style=""float:right; color:red; margin-top:-17px;"">* Press Esc to close</span>
                                    <label>Description</label>
                                    <select id=""ddlDesc"" style="" overflow-y:scroll;"" size=""3"">
                                    </select>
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
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div ");
            WriteLiteral(@"class=""draghere ShortName"">
                                <div class=""w3-col s5"">
                                    <label id=""lblShortDesc"">Short Description</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ShortDesc"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtShortDesc"" maxlength=""100"" />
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
       ");
            WriteLiteral(@"                     <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s5"">
                                    <label>Is Fastag Revenue</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""checkbox"" name=""fastag"" id=""chkfastag"" />&nbsp; Yes
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"" id=""divReason"" hidden>
             ");
            WriteLiteral(@"               <div class=""draghere ReasonCode"">
                                <div class=""w3-col s5"">
                                    <label>Reason Code</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ReasonCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlReasonCode"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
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
            </div>

      ");
            WriteLiteral(@"      <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s5"">
                                    <label>Is Screen Display</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""checkbox"" name=""display"" />&nbsp; Yes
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
                  ");
            WriteLiteral(@"      <div class=""drophere"">
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>


            <div class=""w3-row"" id=""divIncidentType"" hidden>
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s5"">
                                    <label>Incident Type</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlIncidentType"">
                                        <option value=""0"">-SELECT-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
             ");
            WriteLiteral(@"   <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere IncidentColour"">
                                <div class=""w3-col s5"">
                                    <label>Incident Colour</label>
                                    <span class=""editIcon  fa fa-edit"" id=""ReasonCode"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtIncidentColour"" maxlength=""40"" />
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
      ");
            WriteLiteral(@"          </div>
            </div>


            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s5"">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                                    <input type=""radio"" name=""status"" value=""0"" />InActive
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere""></div>
                    ");
            WriteLiteral(@"    </div>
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
    function SaveIncidentsLayout() {
        var HtmlData = $(""#LaneIncidentsForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, ");
            WriteLiteral(@""")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#LaneIncidentsForm2"").on('click', '#btnResetUI', function () { location.reload() });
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
                //$(this).parent().parent().css(""position"",""relative"");
            }
        });
        $('.draghere  span').each(function () {
            $('.draghere  span').show();
        });
        $("".editIcon"").show();
    });

    function IsValidCont");
            WriteLiteral(@"rol() {
        var status = true;
        if (status == true) status = RequiredDropdown(""ddlIFastagRejType"", ""Incident and fastag rejtype required"");
        if (status == true) status = RequiredValue(""txtDescription"", ""Description required"");
        if (status == true) status = ValidateNotOnlySplChar(""txtDescription"", ""Description should be alphanumeric except &*()_-+:;/.,"");
        if (status == true) status = ValidateNotOnlySplChar(""txtShortDesc"", ""Short description should be alphanumeric except &*()_-+:;/.,"");
        return status;
    }

    function EscapeJsonValue(value) {
        return String(value).replace(/\\/g, '\\\\').replace(/'/g, '\\\'').replace(/""/g, '\\""');
    }

    function SaveUpdateIncidents(OperationType) {
        debugger;
        var jsonData = """";
        var checkDupli = true;
        var incidentId = $(""#txtStatus"").val();
        var typeId = $(""#ddlIFastagRejType"").val();
        var incidentName = $(""#txtDescription"").val().replace(/\s+/g, ' ').trim();
        var shortName = $(""#txtShortDesc"").val().replace(/\s+/g, ' ').trim();
        var reasonCode = $(""#ddlReasonCode"").val();
        var di");
            WriteLiteral(@"splay = ($(""input[name='display']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var fastag = ($(""input[name='fastag']:checked"").val() == ""on"") ? ""1"" : ""0"";
        var status = $(""input[name='status']:checked"").val();
        var incidentTypeId = [];
        if (typeId != 7) {
            incidentTypeId = ['0', '0'];
        }
        else {
            incidentTypeId = ($(""#ddlIncidentType"").val() + ""-0"").split(""-"");

        }
        var colour = $(""#txtIncidentColour"").val();
        /* var mtttid = $(""#txtIncidentColour"").val();*/

        // when changes make on ui then check for duplicate in database.

        switch (OperationType) {
            case 1: { jsonData = ""{'Description':'"" + EscapeJsonValue(incidentName) + ""','ShortDescription':'"" + EscapeJsonValue(shortName) + ""','Active':'"" + status + ""','IsScreenDisplay':'"" + display + ""','IsFastagRevenue':'"" + fastag + ""','MIAFRTypedID':'"" + typeId + ""','ReconReasonCode':'"" + reasonCode + ""','IncidentColour':'"" + EscapeJsonValue(colour) + ""','IncidnetTypeID':"" + incidentTypeId[0] + "",'MTTTID");
            WriteLiteral(@"':"" + incidentTypeId[1] + "" }""; break; }
            case 2: {
                if (JSON.parse(localStorage.item).Description != undefined) {
                    if (JSON.parse(localStorage.item).Description.toUpperCase().trim() == incidentName.toUpperCase().trim()) { checkDupli = false }
                }
                jsonData = ""{'Description':'"" + EscapeJsonValue(incidentName) + ""', 'ShortDescription':'"" + EscapeJsonValue(shortName) + ""', 'Active':'"" + status + ""','IsScreenDisplay':'"" + display + ""','IsFastagRevenue':'"" + fastag + ""','MIAFRTypedID':'"" + typeId + ""','ReconReasonCode':'"" + reasonCode + ""','IncidentColour':'"" + EscapeJsonValue(colour) + ""','IncidnetTypeID':"" + incidentTypeId[0] + "",'MTTTID':"" + incidentTypeId[1] + "",'ID':"" + incidentId + ""}"";
                oldIncidentsData = localStorage.getItem('IncidentsOldData');
                break;
            }
        }
        var isSuccess = SaveUpdateData(jsonData, OperationType, ""/Admin/LaneIncidents/SaveUpdateIncidents"", checkDupli, false,");
            WriteLiteral(@" false);
        if (isSuccess == ""success"" && OperationType == 2) { SaveChangeHistoryData(""/Createdatahistory"", oldIncidentsData, incidentId); localStorage.removeItem('IncidentsOldData'); }

        if (isSuccess == ""success"") {
            $(""form"").trigger(""reset"");
            $(""#divReason"").hide();
            $(""#lblDescription"").text(""Description"");
        }
    }

    /// displayEditData To bind ui controls with data .
    /// call method in ui grid scope.
    function DisplayEditData(editRow) {
        BindDDL(""ddlIFastagRejType"", ""fastagrejtype"");
        localStorage.item = JSON.stringify({ ""Description"": editRow.Description });
        $(""#txtStatus"").val($.trim(editRow.ID));   //ID Is LIncidentID
        $(""#ddlIFastagRejType"").val($.trim(editRow.MIAFRTypedID));
        $(""#txtDescription"").val($.trim(editRow.Description));
        $(""#txtShortDesc"").val($.trim(editRow.ShortDescription));
        $(""input[name='display']"").prop(""checked"", editRow.IsScreenDisplay);
        $(""input[name='fastag']"").prop(""checked"", editR");
            WriteLiteral(@"ow.IsFastagRevenue);
        if ((editRow.IsFastagRevenue == ""1"")) {
            $(""#divReason"").show()
            $(""#ddlReasonCode"").val($.trim(editRow.ReconReasonCode));
        }

        if (editRow.MIAFRTypedID == 7) {
            $(""#divIncidentType"").show();
            if (editRow.IncidnetTypeID == 0) {
                $(""#ddlIncidentType"").val(0);
            }
            else {
                $(""#ddlIncidentType"").val($.trim(editRow.IncidnetTypeID) + ""-40"");
            }            
            $(""#txtIncidentColour"").val($.trim(editRow.IncidentColour));
        }

        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Lane Incidents</strong>"");
        GetCurrentPageNameEdit();
        localStorage.setItem(""IncidentsOldData"", JSON.stringify(editRow));
    }

</script>

<style>

    #div");
            WriteLiteral(@"DescDtl {
        margin-top: -94px;
        padding: 15px;
        padding-top: 18px;
        padding-right: 10px;
        border: 0px groove #3c6f82;
        box-shadow: 0px 0px 0px 0px var(--q-green);
        border-radius: 0px 20px 0px 20px;
        left: 630px;
        border-width: 3px;
    }

    #divDescDtl {
        animation-direction: reverse;
    }

    #divDescDtl {
        background: linear-gradient(60deg,#000000,#080000,#100000,#000000,#080000,#100000,#000000);
        min-height: 120px;
        width: 20%;
        position: absolute;
        z-index: 100;
    }

        /* width */
        #divDescDtl ::-webkit-scrollbar {
            width: 15px;
        }

        /* Track */
        #divDescDtl ::-webkit-scrollbar-track {
            box-shadow: inset 0 0 5px #e0d011;
            border-radius: 8px;
        }

        /* Handle */
        #divDescDtl ::-webkit-scrollbar-thumb {
            background: black;
            border-radius: 8px;
        }
");
            WriteLiteral("</style>\r\n");
        }
        #pragma warning restore 1998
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
