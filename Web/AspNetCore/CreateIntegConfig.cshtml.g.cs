#pragma checksum "/Areas/Configuration/Views/OSIntegConfig/CreateIntegConfig.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "d0eec2ae2ae783fb7bdf5436c559c3306ec9324a"
namespace AspNetCore
{
    using Microsoft.AspNetCore.Razor;

    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"d0eec2ae2ae783fb7bdf5436c559c3306ec9324a", @"/Areas/Configuration/Views/OSIntegConfig/CreateIntegConfig.cshtml")]
    public class Areas_Configuration_Views_OSIntegConfig_CreateIntegConfig : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        public override async System.Threading.Tasks.Task ExecuteAsync()
        {
#line hidden
            WriteLiteral(@"
<script type=""text/javascript"">

    $(document).ready(function () {
        $(""#divSetScrollBar"").css(""height"", screen.height / 2 + ""px"");
        GetUILayout(""OSIntegConfig"");
        FormSaveMode();
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                var Status = $(""#txtStatus"").val();
                if (Status != ""0"" || Status != 0) {
                    SaveUpdateIntegConfig(2);
                } else {
                    SaveUpdateIntegConfig(1);
                }
            }
            //DefaultStatus();
        });

        $(""#txtSiCode"").keypress(function (event) {
            validNumber(""txtSiCode"", ""Only numeric values are allowed"", event);
        });
        $(""#txtStrTotalLength"").keypress(function (event) {
            validNumber(""txtStrTotalLength"", ""Only numeric values are allowed"", event);
        });
        $(""#txtQRCodeStr"").keypress(function (event) {
            validNumber(""txtQRCodeStr"", ""Only n");
            WriteLiteral(@"umeric values are allowed"", event);
        });
        $(""#txtOSystemIntId"").keypress(function (event) {
            validNumsd(""txtOSystemIntId"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtSourcePLaza"").keypress(function (event) {
            validNumsd(""txtSourcePLaza"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtDestinationPlaza"").keypress(function (event) {
            validNumsd(""txtDestinationPlaza"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtDirection"").keypress(function (event) {
            validNumsd(""txtDirection"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtFare"").keypress(function (event) {
            validNumsd(""txtFare"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtLane"").keypress(function (event) {
            validNumsd(""txtLane"", ""Only numeric values are allowed except ,"", event);
        });
    ");
            WriteLiteral(@"    $(""#txtClass"").keypress(function (event) {
            validNumsd(""txtClass"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtJtype"").keypress(function (event) {
            validNumsd(""txtJtype"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtRjIn"").keypress(function (event) {
            validNumsd(""txtRjIn"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtVehicleNo"").keypress(function (event) {
            validNumsd(""txtVehicleNo"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtToj"").keypress(function (event) {
            validNumsd(""txtToj"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtYy"").keypress(function (event) {
            validNumsd(""txtYy"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMmm"").keypress(function (event) {
            validNumsd(""txtMmm"", ""Only numeric values are allowe");
            WriteLiteral(@"d except ,"", event);
        });
        $(""#txtDd"").keypress(function (event) {
            validNumsd(""txtDd"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtHh"").keypress(function (event) {
            validNumsd(""txtHh"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMm"").keypress(function (event) {
            validNumsd(""txtMm"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtSs"").keypress(function (event) {
            validNumsd(""txtSs"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMs"").keypress(function (event) {
            validNumsd(""txtMs"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtYy1"").keypress(function (event) {
            validNumsd(""txtYy1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMmm1"").keypress(function (event) {
            validNumsd(""txtMmm1"", ""Only numeric values");
            WriteLiteral(@" are allowed except ,"", event);
        });
        $(""#txtDd1"").keypress(function (event) {
            validNumsd(""txtDd1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtHh1"").keypress(function (event) {
            validNumsd(""txtHh1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMm1"").keypress(function (event) {
            validNumsd(""txtMm1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtSs1"").keypress(function (event) {
            validNumsd(""txtSs1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtMs1"").keypress(function (event) {
            validNumsd(""txtMs1"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtDefaultValue"").keypress(function (event) {
            validNumsd(""txtDefaultValue"", ""Only numeric values are allowed except ,"", event);
        });
        $(""#txtCheckSum"").keypress(function (event) {
           ");
            WriteLiteral(@" validNumsd(""txtCheckSum"", ""Only numeric values are allowed except ,"", event);
        });

        $(""#btnUpdateUI"").click(function () {
            SaveIntegConfigLayout();
            GetUILayout(""OSIntegConfig"");
        });

    });

</script>



<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""IntegConfigForm2""");
            BeginWriteAttribute("class", " class=\"", 5532, "\"", 5540, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Other System Integrator QR Config</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/OSIntegConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>

        <div id=""divSetScrollBar"" style=""overflow-y:scroll;    overflow-x: hidden;"">
            <div class=""q-container-scroll"">

                <form method=""post"" id=""IntegConfigForm""");
            BeginWriteAttribute("class", " class=\"", 7033, "\"", 7041, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                    <div class=""w3-container w3-row"">
                        <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
                    </div>
                    <div class=""w3-container"" id=""IntegConfigMaster""></div>

                    <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere SiCode"">
                                        <div class=""w3-col s4"">
                                            <label>SI Code</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""SiCode"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtSiCode"" maxlength=""6"" require");
            WriteLiteral(@"d />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere StrTotalLength"">
                                        <div class=""w3-col s4"">
                                            <label>String Total Length</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""StrTotalLength"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtStrTotalLength"" maxlength=""50"" required />
                                        </div>
  ");
            WriteLiteral(@"                                  </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere QRCodeStr"">
                                        <div class=""w3-col s4"">
                                            <label>QR Code String</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""QRCodeStr"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtQRCodeStr"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </d");
            WriteLiteral(@"iv>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere OSystemIntId"">
                                        <div class=""w3-col s4"">
                                            <label>Other System IntID</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""OSystemIntId"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtOSystemIntId"" maxlength=""5"" required />
                                        </div>
                                    </div>
                           ");
            WriteLiteral(@"     </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere SourcePLaza"">
                                        <div class=""w3-col s4"">
                                            <label>Source PLaza</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""SourcePLaza"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtSourcePLaza"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        ");
            WriteLiteral(@"</div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere DestinationPlaza"">
                                        <div class=""w3-col s4"">
                                            <label>Destination Plaza</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""DestinationPlaza"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtDestinationPlaza"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

               ");
            WriteLiteral(@"     <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Direction"">
                                        <div class=""w3-col s4"">
                                            <label>Direction</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Direction"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtDirection"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
       ");
            WriteLiteral(@"                     <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Fare"">
                                        <div class=""w3-col s4"">
                                            <label>Fare</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Fare"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtFare"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div clas");
            WriteLiteral(@"s=""draghere Lane"">
                                        <div class=""w3-col s4"">
                                            <label>Lane</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Lane"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtLane"" maxlength=""5"" required />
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
                                    <div class=""draghere Class"">
         ");
            WriteLiteral(@"                               <div class=""w3-col s4"">
                                            <label>Class</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Class"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtClass"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Jtype"">
                                        <div class=""w3-col s4"">
                                          ");
            WriteLiteral(@"  <label>Jtype</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Jtype"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtJtype"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere RjIn"">
                                        <div class=""w3-col s4"">
                                            <label>RJIN</label>
                                            <span class=""editIcon  fa fa-edit"" id=""RjIn"" onclick=""ShowModel(this)""></s");
            WriteLiteral(@"pan>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtRjIn"" maxlength=""5"" />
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
                                    <div class=""draghere VehicleNo"">
                                        <div class=""w3-col s4"">
                                            <label>Vehicle No</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""VehicleNo"" onclick=""ShowModel(this)""></span>
                 ");
            WriteLiteral(@"                       </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtVehicleNo"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Toj"">
                                        <div class=""w3-col s4"">
                                            <label>TOJ</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Toj"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                     ");
            WriteLiteral(@"       <input type=""text"" id=""txtToj"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Yy"">
                                        <div class=""w3-col s4"">
                                            <label>YY</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Yy"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtYy"" maxlength=""5"" required />
                                        </div>
      ");
            WriteLiteral(@"                              </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"">
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Mmm"">
                                        <div class=""w3-col s4"">
                                            <label>MMM</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Mmm"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMmm"" maxlength=""5"" required />
                                        </div>
                                    </di");
            WriteLiteral(@"v>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Dd"">
                                        <div class=""w3-col s4"">
                                            <label>DD</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Dd"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtDd"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>");
            WriteLiteral(@"
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Hh"">
                                        <div class=""w3-col s4"">
                                            <label>HH</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Hh"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtHh"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"">
                        <div class=""");
            WriteLiteral(@"w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Mm"">
                                        <div class=""w3-col s4"">
                                            <label>MM</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Mm"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMm"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drop");
            WriteLiteral(@"here"">
                                    <div class=""draghere Ss"">
                                        <div class=""w3-col s4"">
                                            <label>SS</label><span style=""color:red;"">*</span>
                                            <span class=""editIcon  fa fa-edit"" id=""Ss"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtSs"" maxlength=""5"" required />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Ms"">
                                       ");
            WriteLiteral(@" <div class=""w3-col s4"">
                                            <label>MS</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Ms"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMs"" maxlength=""5"" />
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
                                    <div class=""draghere Yy1"">
                                        <div class=""w3-col s4"">
                                            <label>YY");
            WriteLiteral(@"1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Yy1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtYy1"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Mmm1"">
                                        <div class=""w3-col s4"">
                                            <label>MMM1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Mmm1"" onclick=""ShowModel(this)""></span>
           ");
            WriteLiteral(@"                             </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMmm1"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Dd1"">
                                        <div class=""w3-col s4"">
                                            <label>DD1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Dd1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <");
            WriteLiteral(@"input type=""text"" id=""txtDd1"" maxlength=""5"" />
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
                                    <div class=""draghere Hh1"">
                                        <div class=""w3-col s4"">
                                            <label>HH1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Hh1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtHh1"" maxlength=""5"" />
                            ");
            WriteLiteral(@"            </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Mm1"">
                                        <div class=""w3-col s4"">
                                            <label>MM1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Mm1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMm1"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
        ");
            WriteLiteral(@"                </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Ss1"">
                                        <div class=""w3-col s4"">
                                            <label>SS1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Ss1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtSs1"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </div>

                    <div class=""w3-row"">
                        <div class=""w3-third"">
    ");
            WriteLiteral(@"                        <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere Ms1"">
                                        <div class=""w3-col s4"">
                                            <label>MS1</label>
                                            <span class=""editIcon  fa fa-edit"" id=""Ms1"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtMs1"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class");
            WriteLiteral(@"=""draghere DefaultValue"">
                                        <div class=""w3-col s4"">
                                            <label>Default Value</label>
                                            <span class=""editIcon  fa fa-edit"" id=""DefaultValue"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtDefaultValue"" maxlength=""5"" />
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div class=""w3-row"">
                                <div class=""drophere"">
                                    <div class=""draghere CheckSum"">
                                        <div class=""w3-col s4"">
                       ");
            WriteLiteral(@"                     <label>Check Sum</label>
                                            <span class=""editIcon  fa fa-edit"" id=""CheckSum"" onclick=""ShowModel(this)""></span>
                                        </div>
                                        <div class=""w3-col s8"">
                                            <input type=""text"" id=""txtCheckSum"" maxlength=""5"" />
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
                    ");
            WriteLiteral(@"                    </div>
                                        <div class=""w3-col s8"">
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
                                </div>
                            </div>
                        </div>
                        <div class=""w3-third"">
                            <div>
                                <div class=""drophere"">
                                    <div class=""draghere""></div");
            WriteLiteral(@">
                                </div>
                            </div>
                        </div>
                    </div>

                </form>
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
    </div>

</div>

<script type=""text/javascript"">
    function SaveIntegConfigLayout() {
        var HtmlData = $(""#IntegConfigForm"").html();
        HtmlData = HtmlData.replace(/""/g, ""~"");
        HtmlData = HtmlData.replace(/</g, ""("");
        HtmlData = HtmlData.replace(/>/g, "")"");
        var jsonData = HtmlData;
        SaveUILayout(jsonData, 1);
    }

    $(""#IntegConfigForm2"").on('click', '#btnResetUI', function () { location.reload() });
    $(""#btnEditUI"").on(");
            WriteLiteral(@"'click', function () {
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

    function IsValidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtSiCode"", ""SI code required"");
        if (status == true) status = RequiredValue(""txtStrTotalLength"", ""String");
            WriteLiteral(@" total length required"");
        if (status == true) status = RequiredValue(""txtQRCodeStr"", ""QR code string required"");
        if (status == true) status = RequiredValue(""txtOSystemIntId"", ""Other system IntID required"");
        if (status == true) status = RequiredValue(""txtSourcePLaza"", ""Source pLaza required"");
        if (status == true) status = RequiredValue(""txtDestinationPlaza"", ""Destination plaza required"");
        if (status == true) status = RequiredValue(""txtDirection"", ""Direction required"");
        if (status == true) status = RequiredValue(""txtLane"", ""Lane required"");
        if (status == true) status = RequiredValue(""txtClass"", ""Class required"");
        if (status == true) status = RequiredValue(""txtJourneyType"", ""Journey type required"");
        if (status == true) status = RequiredValue(""txtVehicleNo"", ""Vehicle no required"");
        if (status == true) status = RequiredValue(""txtYy"", ""YY required"");
        if (status == true) status = RequiredValue(""txtMmm"", ""Mmm required"")");
            WriteLiteral(@";
        if (status == true) status = RequiredValue(""txtDd"", ""Dd required"");
        if (status == true) status = RequiredValue(""txtHh"", ""Hh required"");
        if (status == true) status = RequiredValue(""txtMm"", ""Mm required"");
        if (status == true) status = RequiredValue(""txtSs"", ""Ss required"");
        return status;
    }

    function SaveUpdateIntegConfig(OperationType) {
        var jsonData = """";
        var checkDupli = true;
        var osId = $(""#txtStatus"").val();
        var siCode = $(""#txtSiCode"").val();
        var strTotalLength = $(""#txtStrTotalLength"").val();
        var qRCodeStr = $(""#txtQRCodeStr"").val();
        var oSIntId = $(""#txtOSystemIntId"").val();
        var sourcePLaza = $(""#txtSourcePLaza"").val();
        var destinationPlaza = $(""#txtDestinationPlaza"").val();
        var direction = $(""#txtDirection"").val();
        var fare = $(""#txtFare"").val();
        var lane = $(""#txtLane"").val();
        var classN = $(""#txtClass"").val();
        var jType ");
            WriteLiteral(@"= $(""#txtJtype"").val();
        var rjIn = $(""#txtRjIn"").val();
        var vehicleNo = $(""#txtVehicleNo"").val();
        var toj = $(""#txtToj"").val();
        var yy = $(""#txtYy"").val();
        var mmm = $(""#txtMmm"").val();
        var dd = $(""#txtDd"").val();
        var hh = $(""#txtHh"").val();
        var mm = $(""#txtMm"").val();
        var ss = $(""#txtSs"").val();
        var ms = $(""#txtMs"").val();        
        var yy1 = $(""#txtYy1"").val();
        var mmm1 = $(""#txtMmm1"").val();
        var dd1 = $(""#txtDd1"").val();
        var hh1 = $(""#txtHh1"").val();
        var mm1 = $(""#txtMm1"").val();
        var ss1 = $(""#txtSs1"").val();
        var ms1 = $(""#txtMs1"").val();
        var defaultValue = $(""#txtDefaultValue"").val();        
        var checkSum = $(""#txtCheckSum"").val();
        var status = $(""input[name='status']:checked"").val();

        // when changes make on ui then check for duplicate in database.
        switch (OperationType) {
            case 1:");
            WriteLiteral(" { jsonData = \"{\'SICode\':\'\" + siCode + \"\',\'StringTotalLength\':\'\" + strTotalLength + \"\',\'QRCodeString\':\'\" + qRCodeStr + \"\',\'OSystemIntID\':\'\" + oSIntId + \"\',\'SourcePLaza\':\'\" + sourcePLaza + \"\',\'DestinationPlaza\':\'\" + destinationPlaza + \"\',\'Direction\':\'\" + direction + \"\',\'Fare\':\'\" + fare + \"\',\'Lane\':\'\" + lane + \"\',\'Class\':\'\" + classN + \"\',\'Jtype\':\'\" + jType + \"\',\'RJIN\':\'\" + rjIn + \"\',\'VehicleNo\':\'\" + vehicleNo + \"\',\'TOJ\':\'\" + toj + \"\',\'YY\':\'\" + yy + \"\',\'MMM\':\'\" + mmm + \"\',\'DD\':\'\" + dd + \"\',\'HH\':\'\" + hh + \"\',\'MM\':\'\" + mm + \"\',\'SS\':\'\" + ss + \"\',\'MS\':\'\" + ms + \"\',\'YY1\':\'\" + yy1 + \"\',\'MMM1\':\'\" + mmm1 + \"\',\'DD1\':\'\" + dd1 + \"\',\'HH1\':\'\" + hh1 + \"\',\'MM1\':\'\" + mm1 + \"\',\'SS1\':\'\" + ss1 + \"\',\'MS1\':\'\" + ms1 + \"\',\'DefaultValue\':\'\" + defaultValue + \"\',\'CheckSum\':\'\" + checkSum + \"\',\'Active\':\'\" + status + \"\' }\"; break; }\r\n            case 2: {\r\n               // if (JSON.parse(localStorage.item).SICode == siCode) { checkDupli");
            WriteLiteral(" = false }\r\n                jsonData = \"{\'SICode\':\'\" + siCode + \"\',\'StringTotalLength\':\'\" + strTotalLength + \"\',\'QRCodeString\':\'\" + qRCodeStr + \"\',\'OSystemIntID\':\'\" + oSIntId + \"\',\'SourcePLaza\':\'\" + sourcePLaza + \"\',\'DestinationPlaza\':\'\" + destinationPlaza + \"\',\'Direction\':\'\" + direction + \"\',\'Fare\':\'\" + fare + \"\',\'Lane\':\'\" + lane + \"\',\'Class\':\'\" + classN + \"\',\'Jtype\':\'\" + jType + \"\',\'RJIN\':\'\" + rjIn + \"\',\'VehicleNo\':\'\" + vehicleNo + \"\',\'TOJ\':\'\" + toj + \"\',\'YY\':\'\" + yy + \"\',\'MMM\':\'\" + mmm + \"\',\'DD\':\'\" + dd + \"\',\'HH\':\'\" + hh + \"\',\'MM\':\'\" + mm + \"\',\'SS\':\'\" + ss + \"\',\'MS\':\'\" + ms + \"\',\'YY1\':\'\" + yy1 + \"\',\'MMM1\':\'\" + mmm1 + \"\',\'DD1\':\'\" + dd1 + \"\',\'HH1\':\'\" + hh1 + \"\',\'MM1\':\'\" + mm1 + \"\',\'SS1\':\'\" + ss1 + \"\',\'MS1\':\'\" + ms1 + \"\',\'DefaultValue\':\'\" + defaultValue + \"\',\'CheckSum\':\'\" + checkSum + \"\',\'Active\':\'\" + status + \"\',\'ID\':\"");
            WriteLiteral(" + osId + \"}\"; break;\r\n            }\r\n        }\r\n        SaveUpdateData(jsonData, OperationType, \"/Configuration/OSIntegConfig/SaveUpdateIntegConfig\", checkDupli);\r\n    }\r\n\r\n    /// displayEditData To bind ui controls with data .\r\n    /// call method in ui grid scope.\r\n    function DisplayEditData(editRow) {\r\n        localStorage.item = JSON.stringify({ \"SICode\": editRow.SICode });\r\n        $(\"#txtStatus\").val($.trim(editRow.ID));   //ID Is OSIID\r\n        $(\"#txtSiCode\").val($.trim(editRow.SICode));\r\n        $(\"#txtStrTotalLength\").val($.trim(editRow.StringTotalLength));\r\n        $(\"#txtQRCodeStr\").val($.trim(editRow.QRCodeString));\r\n        $(\"#txtOSystemIntId\").val($.trim(editRow.OSystemIntID));\r\n        $(\"#txtSourcePLaza\").val($.trim(editRow.SourcePLaza));\r\n        $(\"#txtDestinationPlaza\").val($.trim(editRow.DestinationPlaza));\r\n        $(\"#txtDirection\").val($.trim(editRow.Direction));\r\n        $(\"#txtFare\").val($.trim(editRow.Fare));\r\n        $(\"#txtLane\").val($.trim(editRow.Lane));\r\n        $(\"#txtClass\").val($.tri");
            WriteLiteral(@"m(editRow.Class));
        $(""#txtJtype"").val($.trim(editRow.Jtype));
        $(""#txtRjIn"").val($.trim(editRow.RJIN));
        $(""#txtVehicleNo"").val($.trim(editRow.VehicleNo));
        $(""#txtToj"").val($.trim(editRow.TOJ));
        $(""#txtYy"").val($.trim(editRow.YY));
        $(""#txtMmm"").val($"); WriteLiteral(@".trim(editRow.MMM));
        $(""#txtDd"").val($.trim(editRow.DD));
        $(""#txtHh"").val($.trim(editRow.HH));
        $(""#txtMm"").val($.trim(editRow.MM));
        $(""#txtSs"").val($.trim(editRow.SS));
        $(""#txtMs"").val($.trim(editRow.MS));
        $(""#txtYy1"").val($.trim(editRow.YY1));
        $(""#txtMmm1"").val($.trim(editRow.MMM1));
        $(""#txtDd1"").val($.trim(editRow.DD1));
        $(""#txtHh1"").val($.trim(editRow.HH1));
        $(""#txtMm1"").val($.trim(editRow.MM1));
        $(""#txtSs1"").val($.trim(editRow.SS1));
        $(""#txtMs1"").val($.trim(editRow.MS1));
        $(""#txtDefaultValue"").val($.trim(editRow.DefaultValue));
        $(""#txtCheckSum"").val($.trim(editRow.CheckSum));
        $(""input[name='status'][value='"" + editRow.Active + ""']"").prop(""checked"", true);
        $("".btnSave"").text(""Update"");
        $(""#btnBack"").show();
        $(""#btnCancelForm"").hide();
        $("".HeadTitle"").html(""<strong>Edit Other System Integrator QR Config</strong>"");
        GetCurrentPageN");
            WriteLiteral(@"ameEdit();
    }


    //Added by Sam Carter
    //validation added for (dot). entry
    function validNumsd(elementName, errMessage, event) {
        var inputValue = event.which;
        if (!(inputValue >= 46 && inputValue <= 57) && (inputValue != 32 && inputValue != 0) && (inputValue != 8 && inputValue != 9 && inputValue != 16) && (inputValue != 44) || (inputValue == 47) || (inputValue == 46)) {
            event.preventDefault();
            Message(errMessage, '', 2000);
            $(""#"" + elementName).focus();
        }
    }


</script>
");
        }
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
