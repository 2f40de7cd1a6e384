#pragma checksum "c517155ace2f7d8f77a441f5b2284d1474d7fbba" "e3dd0ea33af886c9ba81331e55b3add77dfa5ea9"
#pragma warning disable 1591

[assembly:global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore.Areas_Admin_Views_Fare_FareCreate), @"mvc.1.0.view", @"/Areas/Admin/Views/Fare/FareCreate.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
#line default
#line hidden
#line 1 "Areas/Admin/Views/Fare/FareCreate.cshtml"
    using Microsoft.AspNetCore.Http;

#line default
#line hidden
#line 2 "Areas/Admin/Views/Fare/FareCreate.cshtml"

#line default
#line hidden
#line 3 "Areas/Admin/Views/Fare/FareCreate.cshtml"

#line default
#line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c517155ace2f7d8f77a441f5b2284d1474d7fbba", @"/Areas/Admin/Views/Fare/FareCreate.cshtml")]
    public class Areas_Admin_Views_Fare_FareCreate : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line hidden
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Page Name\t\t\t                : FareCreate.cshtml\r\n      Description\t                    : Create new fare for Hybrid type.\r\n      Page                              : Fare Create\r\n  ----------------------------------------------------------------------------------------------->\r\n");
#line 11 "Areas/Admin/Views/Fare/FareCreate.cshtml"
   Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            WriteLiteral(@"<style type=""text/css"">
    /*----------------------------------------*/
     a:hover{cursor:pointer;}
    .scene { /*width: 200px;  height: 260px;   margin: 40px 0;  perspective: 600px;*/    
    }
    .card { position: relative; width: 100%;   height: 100%;  cursor: pointer;  transform-style: preserve-3d;  transform-origin: center right;  transition: transform 1s; transition-duration: 2s; }
    .card.is-flipped { transform: translateX(-100%) rotateY(-180deg); }
    .card__face { position: absolute; width: 100%; height: 100%; /*line-height: 260px; color: white;  text-align: center;  font-weight: bold;  */ backface-visibility: hidden;    }
    .card__face--front { background: red; transform: rotateY(0deg);    }
    .card__face--back {  background: blue; transform: rotateY(180deg);  }
    /*----------------------------------------*/
    .panel { padding: 5px 0px;  display: none;  background-color: transparent;  overflow: hidden;  color: white; }
    .accordion {     margin-top: 10px; background-co");
            WriteLiteral(@"lor: #eee; background-color: transparent; cursor: pointer; padding: 5px 10px; width: 100%; border: none; text-align: left; outline: none;  font-size: 15px;transition: 0.4s; }
    /*.active, .accordion:hover { background-color: #cca;  }*/
    .panel { padding: 5px 0px; display: block;  background-color: transparent; overflow: hidden;  color: white;  }
    .checked { color: green; }
    .collapsible { background-color: #777; color: white; cursor: pointer; width: 90%; border: none; text-align: left; outline: none; font-size: 14px; }
    #dataGrid input[type=text] { max-width: 50px !important; font-weight: bolder; color: black; border-radius: 4px; font-size: 13px; text-align: center; background-color: white; height: auto;    }
    #dataGrid table { border: none !important; margin-top: 10px; width: 100%; border-collapse: collapse; border-left: none; border-right: none; background-color: transparent; color: #FFF; text-align: left;    }
    #dataGrid input[disabled] {opacity: 0.3; }
    #dataGrid table tr:hov");
            WriteLiteral(@"er {background-color: gray;  cursor: pointer; }
 #dataGrid table tr:first-child { border-bottom: solid #888 0.5px;  text-transform: capitalize;   background-color: #323f38;  }
 #dataGrid table tr {border-bottom: solid #888 0.5px; }
 #dataGrid table tr td {padding: 0px; font-size: 14px !important;  width: 10%;}
 #dataGrid table tr td span { padding-left: 1px }
 #dataGrid table tr td:first-child span { padding-left: 10px; }    
</style>
<script type=""text/javascript"">   
    function BindFareDetails(fareID, mode, plazaID) {
        $.ajax({
            type: 'POST',
            url: ""/Admin/Fare/UpdateFareDetail/"",
            data: ({ 'mode': mode, 'fareID': fareID, 'plazaID': plazaID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (getAllData) {
                if (getAllData.status == ""alert"" && mode != ""view"") {
                    Message(getAllData.Message, getAllData.status, 3000);
               ");
            WriteLiteral(@" } else {
                    if (getAllData.length > 0) {
                        //Bind text boxes with payment mapping table.
                        if (getAllData.length > 0) {
                            var findId;
                            for (var i = 0; i < getAllData.length; i++) {
                                findId = getAllData[i].ClassID + ""_"" + getAllData[i].SUBClassID + ""_"" + getAllData[i].PaymentMeansID + ""_"" + getAllData[i].ProjectID + ""_"" + getAllData[i].CPlazaID + ""_"" + getAllData[i].PlazaID + ""_"" + getAllData[i].DPlazaID + ""_"" + getAllData[i].ID;
                                var amount = ($.trim(getAllData[i].Amount) == 0) ? """" : $.trim(getAllData[i].Amount);
                                if (mode == ""view"") {
                                    $(""#btnUpdateDetail"").hide();
                                    var findTextbox = $('span[id^=txt_' + findId + ']');
                                    if (findTextbox.length == 1) {
                                       ");
            WriteLiteral(@" $('span[id^=txt_' + findId + ']')[0].disabled = true;
                                        if ($('span[id^=txt_' + findId + ']')[0].disabled == false) { $('span[id^=txt_' + findId + ']').text(amount); }
                                        else { $('span[id^=txt_' + findId + ']').text($.trim(getAllData[i].Amount)); }
                                    }
                                } else {
                                    $(""#btnUpdateDetail"").show();
                                    var findTextbox = $('input[type=text][id^=txt_' + findId + ']');
                                    if (findTextbox.length == 1) {

                                        if ($('input[type=text][id^=txt_' + findId + ']')[0].disabled == false) { $('input[type=text][id^=txt_' + findId + ']').val(amount); }
                                        else { $('input[type=text][id^=txt_' + findId + ']').val($.trim(getAllData[i].Amount)); }
                                    }

                           ");
            WriteLiteral(@"     }

                            } // end for loop.
                        }
                        //Set TAB order to textbox as vertical
                        $(function () {
                            var lasttab =0;
                            $('#tblFareCreate tr').each(function () {
                                $(this).find('td').each(function (i) {
                                    $(this).find('input').attr('tabindex', i + 1);
                                    lasttab = i;
                                });
                            });
                            $(this).find('#tblFareCreate input').on('keypress', function () { validNumber(this, 'Please enter only numeric value', event) });
                            $(""#btnUpdateDetail"").attr(""tabindex"", lasttab + 1);                            
                        });
                        focusFirst('#tblFareCreate');
                      
                    }

                    else {

          ");
            WriteLiteral(@"              //$(""#dataGrid"").append(`<div class=""watermark"">Please map fare.</div>`);
                        //$(""#btnSave"").hide();
                    }
                }
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
        });// end ajax
    }
    $(document).ready(function () {
        GetCurrentPageName(1);
        $(""#ddlDestinationPlaza"").on(""change"", function () {
            $(""#tblFareCreate input[id^=txt]"").each(function () {
                this.value = """";
            });
            var cplazaID = $(""#ddlSourcePlaza"").val();
            focusFirst('#tblFareCreate');
            var id = $(""#txtStatus"").val();
        });
        BindSourcePlaza(""ddlSourcePlaza"", ""/Admin/Fare/GetSourcePlaza"", """", false, false);
        $(""#ddlSourcePlaza"").on('change', function (event) {
            BindDestinationPlaza(""ddlDestinationPlaza"", this.value, this.selectedOptions[0].innerHTML);
        });");
            WriteLiteral(@"
        $(""#txtNewFare"").on('keypress', function (event) { validFareName(this, ""Only alphanumeric allowed"", event); });
        $(""#txtTaxrate"").on('keypress', function (event) { validNum(this, ""Please enter only numeric value"", event); });
        $(""#txtNewFareVersion"").on('keypress', function (event) { validFareName(this, ""Only alphanumeric allowed"", event); });
        $(""#txtTaxrateVersion"").on('keypress', function (event) { validNum(this, ""Please enter only numeric value"", event); });
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControl() == true) {
                SaveNewFare();
            }
        });

        $(""#btnSaveNewVersion"").on(""click"", function () {
            if (IsValidControlVersion() == true) {
                SaveNewFareVersion();
            }
        });
    });   
</script>
<!---------------------------------------------->
<div class=""q-container"" ng-app=""uigridApp"">
    <div id=""divMessage"" clas");
            WriteLiteral(@"s=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div id=""viewGridData"">
        <div ng-controller=""uigridCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Fare List</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"">
                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns ui-grid-exporter ui-grid-resize-");
            WriteLiteral(@"columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">        </div>
                </div>
                <div class=""watermark"" ng-if=""gridOptions.data.length==0""></div>
            </div>
        </div>

    </div>
    <!---Tab area for partial pages -->
    <div id=""addEditData"" style=""display:none;"">
        <div class=""heading"">
            <div class=""w3-row"">
                <div class=""w3-col s6"">
                    <label class=""HeadTitle w3-margin-right""><strong>Add New Fare </strong></label><br />
                    <label style=""color:var(--q-green);padding:8px 0px;font-size:14px;"" id=""HeaderTextArea""></label>
                    <div class=""w3-right w3-margin-left"" style=""padding:0px 8px;font-size:18px;color:var(--q-green);text-decoration:underline;"" id=""HeaderAnchorArea""></div>
                    <input type=""hidden"" id=""txtHiddenFareTripID"" />

                </div>
                <div class=""w3-col s6 w3-right-align"" id=""btnBackToList"">
                    <span");
            WriteLiteral("><a href=\"/Admin/Fare/FareCreate\">< Back to List</a></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n      \r\n        <div class=\"scene scene--card\">\r\n            <div class=\"card\">\r\n                <div class=\"card__face card__face--front\">\r\n                    <div id=\"tab1\" class=\"w3-container role\" style=\"display:block\">\r\n                        ");
#line 184 "Areas/Admin/Views/Fare/FareCreate.cshtml"
                   Write(Html.Partial("_NewFare") );

#line default
#line hidden
            WriteLiteral(@"
                    </div>
                </div>
                <div class=""card__face card__face--back"">
                    <div id=""tab2"" class=""w3-container role"" style=""display:none"">
                        <!--Dynemic page for new fare detail-->
                        <div id=""divSetScroll"" style=""min-height:300px; max-height:380px;overflow-y:scroll;    overflow-x: hidden;"">
                            <form id=""frmfareCreate"">
                                <div id=""dataGrid"">
                                </div>
                            </form>
                        </div><br />
                        <button type=""button"" id=""btnUpdateDetail"" class=""btnSave """);
            BeginWriteAttribute("title", " title=\"", 11882, "\"", 11890, 0);
            EndWriteAttribute();
            WriteLiteral(" onclick=\"SaveNewFareDetail()\"><i class=\"fa fa-floppy-o\"></i>Save</button>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div id=\"id01\" class=\"w3-modal w3-animate-zoom w3-text-white \">\r\n            <div class=\"w3-modal-content w3-padding\" style=\"background-color:var(--q-sidebar)\">\r\n                <div class=\"w3-container \">\r\n                    <fieldset>\r\n                        <legend>Create new fare </legend>\r\n                        <span onclick=\"document.getElementById('id01').style.display='none'\" class=\"w3-button w3-display-topright\">&times;</span>\r\n                        <div class=\"w3-row\">\r\n                            <div class=\"w3-third\">\r\n                                <div class=\"w3-row\">\r\n                                    <div class=\"drophere\">\r\n                                        <div class=\"draghere farename\">\r\n                                            <div class=\"w3-col s4\">\r\n                                                <la");
            WriteLiteral(@"bel>Fare Name</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""farename"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <input type=""text"" id=""txtNewFareVersion"" maxlength=""50"" required />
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
                                        <div class=""draghere  tName"">
                                            <div class=""w3-c");
            WriteLiteral(@"ol s4"">
                                                <label>Tax Rate</label><span style=""color:red;"">*</span>
                                                <span class=""editIcon  fa fa-edit"" id=""tName"" onclick=""ShowModel(this)""></span>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <input type=""text"" id=""txtTaxrateVersion"" maxlength=""5"" />
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                        </div>
                        <br />
                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-col s4 "">
                                    &nbsp;
                                </div>
                         ");
            WriteLiteral("       <div class=\"w3-col s8\">\r\n                                    <button type=\"button\" id=\"btnSaveNewVersion\" class=\"btnSave \"");
            BeginWriteAttribute("title", " title=\"", 15092, "\"", 15100, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                                </div>
                            </div>
                        </div>
                    </fieldset>
                </div>
            </div>
        </div>

    </div>
</div>

<script type=""text/javascript"">
    var saveRecordProcess = true;
    function EncodeText(value) {
        return String(value == null ? '' : value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }
    FetchGridData(""/Admin/Fare/GetNewFare"", [1, 2, 3, 4, 8], false, true, true);
    FormSaveMode();
    //#region Save Update new fare.
    function SaveNewFare() {
        var fareNew;
        var checkDupli = false;
        var txtId = $(""#txtStatus"").val();
        var fareName = $(""#txtNewFare"").val();
        var taxRate = $(""#txtTaxrate"").val();
        // var activeDate = $(""#txtActiveDate"").val();
        var status = $(""input[name='status']:checked"").val();
        fareNew = ""{'ID':'"" + txtId + ""','Description':'"" + fareName + ""','TaxRate':"" + taxRate + "",'CPlazaID':0,'PlazaID':0,'Active':"" + status + "", 'UpdateDescription': '"" + $(""#txtUpdateDescription"")");
            // JSON.stringify below turns the " put before each apostrophe into \" and the server drops
            // the ", so JsonConvert reads \' as an apostrophe (and the doubled \\ of a typed \ as one).
            WriteLiteral(@".val().replace(/'/g, '""\'') + ""'}"";
        if (txtId > 0) { if (JSON.parse(localStorage.item).fareName != undefined) { (JSON.parse(localStorage.item).fareName == fareName) ? checkDupli = false : checkDupli = true; } }
        if (txtId > 0) {

            debugger;
            // EditFareFareCreateolddata = localStorage.getItem('EditFareFareCreateOldData');
            EditFaredataFareCreateold = localStorage.getItem('EditDataFareCreateOldData');
            localStorage.removeItem('EditDataFareCreateOldData');
            SaveChangeHistoryData(""/Createdatahistory"", EditFaredataFareCreateold, txtId);
        }
        SaveUpdateNewFare(JSON.stringify(fareNew), ""/Admin/Fare/SaveNewFare"", checkDupli, true, false);

    }

    function SaveNewFareVersion() {
        confirmDialog(""Do you want to change fare version ?"", (ans) => {
            if (ans) {
                $(""#myModal"").hide();
                var conditionStatus = CheckFareCondition();
                if (conditionStatus == false) {
                    ");
            WriteLiteral(@"Message(""Fare for Return Journey should greater than Single Journey."", ""alert"", 4500);
                    return false;
                }
                var fareNew;
                var txtId = $(""#HeaderTextArea"").attr(""class"").split(""_"");
                var fareName = $(""#txtNewFareVersion"").val();
                fareName = fareName.replace(/\s+/g, ' ').trim();
                var taxRate = $(""#txtTaxrateVersion"").val();
                fareNew = ""{'ProjectID':'"" + txtId[0] + ""','PlazaID':'"" + txtId[1] + ""', 'ID':'"" + txtId[2] + ""','Description':'"" + fareName + ""','TaxRate':"" + taxRate + ""}"";
                var result = SaveUpdateData(JSON.stringify(fareNew), 1, ""/Admin/Fare/SaveNewFareVarsion"", false, true, false)
                // var result = SaveUpdateNewFare(JSON.stringify(fareNew), ""/Admin/Fare/SaveNewFareVarsion"", false, true, false);
                if (result == ""success"") {
                    document.getElementById('id01').style.display = 'none';
                }
       ");
            WriteLiteral(@"         else {

                }
            }
        });
    }
    //#endregion

    //#region save update the fare detail.
    function SaveNewFareDetail() {
        var conditionStatus = CheckFareCondition();
        if (conditionStatus == false) {
            Message(""Fare for Return Journey should greater than Single Journey."", ""alert"", 4500);
            return false;
        }
        var fareDetail = [];
        var fareId = $(""#txtStatus"").val();
        if (saveRecordProcess === true) {
        if (currentProjectTypeID != 0) {
            if (currentProjectTypeID == 1) {
                var rowCount = $('#dataGrid tr[id^=""row_""]');
                var tripid = $(""#lblTripId + span"").text();
                for (var i = 0; i < rowCount.length; i++) {
                    var textboxId = $('input[type=text][id*=txt_]', rowCount[i]);
                    for (var ind = 0; ind < textboxId.length; ind++) {
                        if (textboxId[ind].name == ""active"" || textboxId[");
            WriteLiteral(@"ind].name == ""exempted"") {
                            var payment = (textboxId[ind].value == null || textboxId[ind].value == """") ? 0 : textboxId[ind].value;
                            payment = (textboxId[ind].id.split(""_"")[8] == 1) ? 0 : payment;
                            var item = {
                                ClassID: parseInt(textboxId[ind].id.split(""_"")[1]), SUBClassID: parseInt(textboxId[ind].id.split(""_"")[2]), PaymentMeansID: parseInt(textboxId[ind].id.split(""_"")[3]),
                                TripID: parseInt(textboxId[ind].id.split(""_"")[10]),
                                Amount: parseFloat(payment),
                                ID: parseInt(textboxId[ind].id.split(""_"")[7]), ProjectID: parseInt(textboxId[ind].id.split(""_"")[4]), PlazaID: parseInt(textboxId[ind].id.split(""_"")[6])
                            };
                            fareDetail.push(item);
                        }
                    }
                } // end for loop.
                confirmDialo");
            WriteLiteral(@"g(""Do you want to save this detail ?"", (ans) => {
                    if (ans) {
                        $(""#myModal"").hide();
                      
                        if (fareId != """" && fareId != 0) {
                            var returnStatus = SaveUpdateData(JSON.stringify(fareDetail), fareId, ""/Admin/Fare/SaveNewFareDetail"", false, false, true,true);
                            if (returnStatus == ""success"") { $(""#txtStatus"").val(""0""); }
                        }
                        else { Message(""Please select the fare from list"", ""alert"", 4500); }

                    }
                });
            }
            else if (currentProjectTypeID == 2) {
                var rowCount = $('#dataGrid table[class=""tblFareCreate""] tr[id^=""row_""]');               
                var tripid = $(""#lblTripId + span"").text();
                for (var i = 0; i < rowCount.length; i++) {
                    var textboxId = $('input[type=text][id*=""txt_""]', rowCount[i]);
               ");
            WriteLiteral(@"     for (var ind = 0; ind < textboxId.length; ind++) {

                        if (textboxId[ind].name == ""active"" || textboxId[ind].name == ""exempted"") {
                            var payment = (textboxId[ind].value == null || textboxId[ind].value == """") ? 0 : textboxId[ind].value;
                            payment = (textboxId[ind].name == ""exempted"") ? 0 : payment;
                            var item = {
                                ClassID: parseInt(textboxId[ind].id.split(""_"")[1]), SUBClassID: parseInt(textboxId[ind].id.split(""_"")[2]), PaymentMeansID: parseInt(textboxId[ind].id.split(""_"")[3]),
                                TripID: parseInt($(""#txtHiddenFareTripID"").val()),
                                Amount: parseFloat(payment), CPlazaID: parseInt(textboxId[ind].id.split(""_"")[5]),
                                ID: parseInt(textboxId[ind].id.split(""_"")[7]), ProjectID: parseInt(textboxId[ind].id.split(""_"")[4]), PlazaID: parseInt(textboxId[ind].id.split(""_"")[6]), DPlazaID: parseIn");
            WriteLiteral(@"t(textboxId[ind].id.split(""_"")[10])
                            };

                            fareDetail.push(item);
                        }
                    } 
                } // end for loop.


                confirmDialog(""Do you want to save this detail ?"", (ans) => {
                    if (ans) {
                        if (fareId != """" && fareId != 0) {
                            var returnStatus = SaveUpdateData(JSON.stringify(fareDetail), fareId, ""/Admin/Fare/SaveNewFareDetail"", false, false);
                            if (returnStatus == ""success"") { $(""#txtStatus"").val(""0""); }
                        }
                        else { Message(""Please select the fare from list"", ""alert"", 3000); }

                    }
                });
            }


        }
        else {
            Message(""Could not found project type"", ""alert"", 4500);
        }
        }
    }
    //#endregion

    //#region Process to check the control validation
    function IsV");
            WriteLiteral(@"alidControl() {
        var status = true;
        if (status == true) status = RequiredValue(""txtNewFare"", ""Please enter fare name"");
        if (status == true) status = RequiredValue(""txtTaxrate"", ""Please enter Tax rate"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtNewFare"", ""Fare name cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtTaxrate"", ""Tax rate cannot contain only spaces."");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtUpdateDescription"", ""Description cannot contain only spaces."");


        if (status == true) {
            var checkstring = $(""#txtNewFare"").val();
            if (checkstring.match(""^[a-zA-Z]"")) { status = true; }
            else { Message(""Fare name not allowed only numeric"", ""alert"", 3500, ""txtNewFare""); status = false; }
        }
        if (status == true) {
            if (saveRecordProcess == false) { status = false; }
        }
        return status;
");
            WriteLiteral(@"    }

    function IsValidControlVersion() {
        var status = true;
        if (status == true) status = RequiredValue(""txtNewFareVersion"", ""Please enter fare name"");
        if (status == true) status = RequiredValue(""txtTaxrateVersion"", ""Please enter Tax rate"");
        if (status == true) {
            var checkstring = $(""#txtNewFareVersion"").val();
            if (checkstring.match(""^[a-zA-Z]"")) { status = true; }
            else { Message(""Fare name not allowed only numeric"", ""alert"", 3500, ""txtNewFare""); status = false; }
        }
        if (status == true) {
            if (saveRecordProcess == false) { status = false; }
        }
        return status;
    }
    //#endregion

    //#region Records in edit mode.
    function DisplayEditData(EditRow, mode) {
        $(""#divUpdateDescription"").show();
        localStorage.setItem(""EditDataFareCreateOldData"", JSON.stringify(EditRow));
        var resultStatus = ""no"";
        resultStatus = GetData(""/Admin/Fare/CheckFareEdit");
            WriteLiteral(@"State"", { ""fareID"": EditRow.ID, ""plazaID"": EditRow.PlazaID, ""CPlazaID"": EditRow.CPlazaID }, false);
        if ($.trim(resultStatus.Message) == ""yes"") {
            $(""#viewGridData"").show(); $(""#addEditData"").hide();
            Message(""You cannot modify approved fare"", ""alert"", 3000);

        } else {
            //  $(""#HeaderTextArea"").text(""Name : "" + EditRow.Description).append(""&emsp;&emsp;"").append("" Tax Rate: "" + EditRow.TaxRate);
            $(""#txtUpdateDescription"").val($.trim(EditRow.UpdateDescription));
            BindDestinationPlaza(""ddlDestinationPlaza"", EditRow.CPlazaID, 0, true);
            BindSourcePlaza(""ddlSourcePlaza"", ""/Admin/Fare/GetSourcePlaza"", """", false, false, true);
            localStorage.item = """";
            localStorage.item = JSON.stringify({ ""fareName"": EditRow.Description });
            $(""#ddlSourcePlaza"").val($.trim(0));
            $(""#ddlDestinationPlaza"").val($.trim(0));
            $(""#txtStatus"").val($.trim(EditRow.ID));
            $(""input[n");
            WriteLiteral(@"ame='status'][value='"" + EditRow.Active + ""']"").prop(""checked"", true);
            //  $(""#txtNewFare"").attr(""disabled"",""disabled"");
            $(""#txtNewFare"").val($.trim(EditRow.FareName)); $(""#txtTaxrate"").val($.trim(EditRow.TaxRate)); $(""#txtActiveDate"").val($.trim(EditRow.DOA));
            $("".btnSave"").text(""Update"");
            $(""#btnCancelForm"").hide();
            $(""#btnBack"").show();
            (mode == ""edit"") ? $("".HeadTitle"").html(""<strong>Edit Fare</strong>"") : $("".HeadTitle"").html(""<strong>View Fare Detail</strong>"");
            TextBoxFocus();
            $(""#tab1"").show();
            $(""#tab2"").hide();
            GetCurrentPageNameEdit(3);
        }
    }
    //#endregion

    //#region Show fare for edit.
    function DisplayEditFare(EditRow, mode) {
        GetCurrentPageNameEdit(3);
        localStorage.setItem(""EditFareFareCreateOldData"", JSON.stringify(EditRow));
        var i = 0;
        var trip = 0;
        var card = document.querySelector('.card');
  ");
            WriteLiteral(@"      card.classList.toggle('is-flipped');
        $(""#HeaderTextArea"").text(""Name : "" + EditRow.Description).append(""&emsp;&emsp;"").append("" Tax Rate: "" + EncodeText(EditRow.TaxRate));
        $(""#HeaderTextArea"").attr(""class"", (EditRow.ProjectID + ""_"" + EditRow.PlazaID + ""_"" + EditRow.ID + ""_"" + EditRow.Description));
        $(""#txtNewFareVersion"").val(EditRow.Description);
        $(""#txtTaxrateVersion"").val(EditRow.TaxRate);
        BindDestinationPlaza(""ddlDestinationPlaza"", EditRow.CPlazaID, 0, true);
        BindSourcePlaza(""ddlSourcePlaza"", ""/Admin/Fare/GetSourcePlaza"", """", false, false, true);
        localStorage.item = JSON.stringify({ ""editFare"": EditRow.Description });
        $(""#ddlSourcePlaza"").val($.trim(0));
        $(""#ddlDestinationPlaza"").val($.trim(0));
        $(""#txtStatus"").val($.trim(EditRow.ID));
        $(""input[name='status'][value='"" + EditRow.Active + ""']"").prop(""checked"", true);
        $(""#txtNewFare"").attr(""disabled"", ""disabled"");
        $(""#txtNewFare"").val($.trim(EditRow");
            WriteLiteral(@".Description)); $(""#txtTaxrate"").val($.trim(EditRow.TaxRate)); $(""#txtActiveDate"").val($.trim(EditRow.DOA));
        $("".btnSave"").text(""Save"");
        $(""#btnCancelForm"").hide();
        $(""#btnBack"").show();
        (mode == ""edit"") ? $("".HeadTitle"").html(""<strong>Edit Fare Details</strong>"") : $("".HeadTitle"").html(""<strong>View Fare Details</strong>"");
        TextBoxFocus();
        $(""#tab1"").hide();
        $(""#tab2"").show();
        if (mode == ""view"") { $(""#btnUpdateDetail"").hide(); }
        var getAllData = GetData(""/Admin/Fare/GetFareDetails"", { 'mode': mode, 'fareID': EditRow.ID });
        if (getAllData.status == ""alert"" && mode != ""view"") {
            Message(getAllData.Message, getAllData.status, 3000);
            $(""#addEditData"").hide();
            $(""#viewGridData"").show();
        } else {

            if (getAllData.BindData.length > 0) {

                if (getAllData.ProjectTypeID == 1) {
                    for (var loop = 0; loop < getAllData.PlazaHeader.length");
            WriteLiteral(@"; loop++) {
                        var titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) : EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) + ` &rarr; ` + EncodeText(getAllData.PlazaHeader[loop].DestinationPlaza) + ` &rarr; ` + EncodeText(getAllData.PlazaHeader[loop].SourcePlaza)
                        $(""#dataGrid"").append(`<div class=""panel"" id=""` + getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `""> ` + titleName + `</div>`);
                        var table = document.createElement(""TABLE"");
                        table.id = ""tblFareCreate"";
                        var rows = getAllData.BindData.length;
                        var cols = getAllData.JurneyType.length;
                        var row = table.insertRow(-1);
                        table.style = ""width:100%;"";
                        row.id = 'rowHeader_';
                        var cell = row.insertCell(-1);
                        cell.");
            WriteLiteral(@"style = ""width:auto"";
                        cell.innerHTML = '<span style=""padding-left:2px;""> Class </span>';
                        for (var idx in getAllData.JurneyType) {
                            if (getAllData.JurneyType[idx].Description) {
                                cell = row.insertCell(-1);
                                cell.style = ""width:auto"";
                                trip = (getAllData.Trip != null) ? getAllData.Trip.TotalTrips : 0;
                                (getAllData.JurneyType[idx].PaymentMeansID == 11) ? cell.innerHTML = '<span id=""lblTripId"">' + EncodeText(getAllData.JurneyType[idx].Description) + '</span><span style=""color:burlywood; font-weight:bold;""> [ Trip- ' + trip + ' ]</span>' : cell.innerHTML = '<span>' + EncodeText(getAllData.JurneyType[idx].Description) + '</span>'; // header columns.
                            }
                        }

                        $(getAllData.SubClassList).each(function () {
                            row = table.insertRow(-1);
  ");
            WriteLiteral(@"                          row.id = 'row_' + this.ClassID + '_' + this.SubClassID;
                            var cell = row.insertCell(-1); cell.innerHTML = EncodeText(this.Description);
                            for (var idx in getAllData.JurneyType) {
                               
                                var recordid = this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '_' + EditRow.ProjectID + '_' + EditRow.CPlazaID + '_' + EditRow.PlazaID + '_' + EditRow.ID + '_' + this.IsExempted + '_' + EncodeText(this.Description) + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0);
                                var cell = row.insertCell(-1);
                                if (mode == ""view"") {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<span  id=""txt_' + recordid + '""  maxlength=""5"" disabled >0</span>';
                                    } else {
                                        if (this.Active == 1) {
         ");
            WriteLiteral(@"                                   cell.innerHTML = '<span  id=""txt_' + recordid + '"" class=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" maxlength=""5"" ></span>';
                                        } else {
                                            cell.innerHTML = '<span  id=""txt_' + recordid + '"" class=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" ></span>';
                                        }

                                    }
                                }
                                else {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<input type=""text"" value=""0""  id=""txt_' + recordid + '"" name=""exempted"" maxlength=""5"" disabled />';
                                    } else {
                                        cell.innerHTML = '<input type=""text""  id=""txt_' + recordid + '"" name=""active"" cl");
            WriteLiteral(@"ass=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" disabled maxlength=""5"" />';
                                    }
                                }

                            }
                        });


                        var dvTable = document.getElementById(getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID);
                        dvTable.appendChild(table);
                        var findmyID = """";
                        for (var idx in getAllData.BindData) {
                            var columnValue = (getAllData.BindData[idx].Amount == 0) ? """" : getAllData.BindData[idx].Amount;
                            var recordid = getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_';
                            var fareAmount = (getAllData.BindData[idx].Amount == 0) ? """" : getAllData.BindData[idx].Amount;
                  ");
            WriteLiteral(@"          fareAmount = (getAllData.BindData[idx].Active == 0) ? """" : fareAmount;
                            if (mode == ""view"") {
                                if (getAllData.BindData[idx].IsExempted == 1) {
                                    $('span[id^=txt_' + recordid + ']')[0].disabled = true;
                                    $('span[id^=txt_' + recordid + ']')[0].innerText = getAllData.BindData[idx].Amount;
                                }
                                else {
                                    if (getAllData.BindData[idx].Active == 1) { $('span[id^=txt_' + recordid + ']')[0].disabled = false; $('span[id^=txt_' + recordid + ']')[0].innerText = fareAmount; } else { $('span[id^=txt_' + recordid + ']')[0].innerHTML = 'N/A'; }

                                }

                            } else {                               
                                if (getAllData.BindData[idx].IsExempted == 1) {
                                    $('input[type=text][id^=tx");
            WriteLiteral(@"t_' + recordid + ']')[0].disabled = true;
                                    $('input[type=text][id^=txt_' + recordid + ']')[0].value = getAllData.BindData[idx].Amount;
                                    $('input[type=text][id^=txt_' + recordid + ']')[0].name = ""exempted"";
                                }
                                else if (getAllData.BindData[idx].IsExempted == 0){
                                    if (getAllData.BindData[idx].Active === 1) {
                                        $('input[type=text][id^=txt_' + recordid + ']')[0].disabled = false;
                                        $('input[type=text][id^=txt_' + recordid + ']')[0].name = ""active"";
                                        $('input[type=text][id^=txt_' + recordid + ']')[0].value = fareAmount;
                                    } else if (getAllData.BindData[idx].Active === 0) {
                                        $('input[type=text][id^=txt_' + recordid + ']')[0].disabled = true;
              ");
            WriteLiteral(@"                      }
                                }
                            }
                        }
                        
                        //Set TAB order to textbox as vertical
                        $(function () {
                            $('#tblFareCreate tr').each(function () {
                                $(this).find('td').each(function (i) { $(this).find('input').attr('tabindex', i + 1); $(""#btnUpdateDetail"").attr('tabindex', i + 2); });
                            });
                            $(this).find('#tblFareCreate input').on('keypress', function (e) { validNumber(this, 'Only numeric allowed', event); });
                            //- Calculate the fare on textbox. and validate the parameters.
                            $(this).find('#tblFareCreate input').on('keyup', function (e) {
                                if (e.which == 27) { this.value = 0; }
                                var id = this.id.split(""_"");
                               ");
            WriteLiteral(@" if (this.className == id[1] + ""_"" + id[2] + ""_1"") {
                                    var fare = parseFloat(this.value);
                                    if (fare > 0) {
                                        var textboxStatus = $(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_4']"")[0].disabled;
                                        if (!textboxStatus) $(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_4']"").val(fare / 2);
                                    } else {
                                        $(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_4']"").val("""");
                                    }
                                }
                            });
                            $(this).find('#tblFareCreate input').on('blur', function (e) {
                                
                                var id = this.id.split(""_"");
                                if (this.value > 0) {
                                    if (this.className ==");
            WriteLiteral(@" id[1] + ""_"" + id[2] + ""_2"") {
                                        var fare = parseFloat($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_1']"").val());
                                        if (fare > 0) {
                                            if (this.value <= fare) { saveRecordProcess = false; Message(""Fare for Return Journey should greater than Single Journey."", """", 4500); this.focus(); } else { saveRecordProcess = true; }
                                        }
                                    }
                                    if (this.className == id[1] + ""_"" + id[2] + ""_11"") {
                                        var fare = parseFloat($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_1']"").val());
                                        if (fare > 0) {
                                            if (this.value <= fare) { saveRecordProcess = false; Message(""Fare for Monthly pass should greater than Single Journey."", """", 4500); this.focus(); } else { saveR");
            WriteLiteral(@"ecordProcess = true; }
                                        }
                                    }

                                    if (this.className == id[1] + ""_"" + id[2] + ""_1"") {
                                        var fare = parseFloat($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_2']"").val());
                                        if (fare > 0) {
                                            if (this.value >= fare) { saveRecordProcess = false; Message(""Fare for Single Journey should not be greater than Return Journey."", """", 4500); this.focus(); } else { saveRecordProcess = true; }
                                        }
                                    }


                                }
                            });
                        });
                        focusFirst('#tblFareCreate input[type=""text""]');
                    }
                }
                else if (getAllData.ProjectTypeID == 2) {
                    var titleName = """";");
            WriteLiteral("\r\n                    for (var loop = 0; loop < getAllData.PlazaHeader.length; loop++) {\r\n                        if (getAllData.PlazaHeader[loop].IsSource == 1) {\r\n                            titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) : EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) + `<span class=\"fa fa-long-arrow-right w3-large\"></span>` + EncodeText(getAllData.PlazaHeader[loop].DestinationPlaza) + ` <span class=\"fa fa-long-arrow-right w3-large\"></span> ` + EncodeText(getAllData.PlazaHeader[loop].SourcePlaza);\r\n                        } else if (getAllData.PlazaHeader[loop].IsSource == 0) {\r\n                            titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) : EncodeText(getAllData.PlazaHeader[loop].SourcePlaza) + ` <span class=\"fa fa-long-arrow-right w3-large\"></span> ` + EncodeText(getAllData.PlazaHeader[loop].DestinationPlaza);\r\n                        }\r\n                 ");
            WriteLiteral("      \r\n                        $(\"#dataGrid\").append(`<span style=\"background-color:none;\">\r\n        <table style=\"width:; text-align:left;\" class=\"tblFindPlaza_`+ getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `\">\r\n            <tr style=\"background-color:#2a3139;color:white;\" id=\"header_row_\">\r\n               <td style=\"text-transform:uppercase;\"> <span  class=\"accordion\" onclick=\"ShowHideUserPanel('` + getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `')\" ><i class=\"fa fa-plus-square-o\" id=\"` + getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `_1\"></i> ` + titleName + `</span></td>\r\n\r\n            </tr>\r\n        </table>\r\n </span>\r\n<div class=\"panel\" id=\"`+ getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `\"></div>`);\r\n                       \r\n                        var table = document.createElement(\"TABLE\");\r\n                        table.className = \"tblFareCr");
            WriteLiteral(@"eate"";
                        var rows = getAllData.BindData.length;
                        var cols = getAllData.JurneyType.length;
                        var row = table.insertRow(-1);
                        table.style = ""width:100%;"";
                        row.id = 'rowHeader_';
                        var cell = row.insertCell(-1);
                        cell.style = ""width:auto"";
                        cell.innerHTML = '<span style=""padding-left:2px;""> Class </span>';
                        for (var idx in getAllData.JurneyType) {
                            if (getAllData.JurneyType[idx].Description) {
                                cell = row.insertCell(-1);
                                cell.style = ""width:auto"";
                                trip = (getAllData.Trip != null) ? getAllData.Trip.TotalTrips : 0;
                                (getAllData.JurneyType[idx].PaymentMeansID == 11) ? cell.innerHTML = '<span id=""lblTripId"">' + EncodeText(getAllData.JurneyType[idx].Description) +");
            WriteLiteral(@" '</span><span style=""color:burlywood; font-weight:bold;""> [ Trip- ' + trip + ' ]</span>' : cell.innerHTML = '<span>' + EncodeText(getAllData.JurneyType[idx].Description) + '</span>'; // header columns.
                            }
                        }

                        $(getAllData.SubClassList).each(function () {
                            row = table.insertRow(-1);
                            row.id = 'row_' + this.ClassID + '_' + this.SubClassID;
                            var cell = row.insertCell(-1); cell.innerHTML = EncodeText(this.Description);
                            for (var idx in getAllData.JurneyType) {
                                $(""#txtHiddenFareTripID"").val((getAllData.Trip != null) ? getAllData.Trip.TripsID : """");
                            
                                var recordid = this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '_' + EditRow.ProjectID + '_' + getAllData.PlazaHeader[loop].CPlazaID + '_' + getAllData.PlazaHeader[loop].PlazaID + '_' + EditRow.ID + '_10");
            WriteLiteral(@"0_200_' + getAllData.PlazaHeader[loop].DPlazaID;
                                var cell = row.insertCell(-1);
                                if (mode == ""view"") {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<span  id=""txt_' + recordid + '""  maxlength=""5"" disabled >0</span>';
                                    } else {
                                        if (this.Active == 1) {
                                            cell.innerHTML = '<span  id=""txt_' + recordid + '"" class=""' + getAllData.PlazaHeader[loop].PlazaID + ""_"" + getAllData.PlazaHeader[loop].DPlazaID + ""_"" + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" maxlength=""5"" ></span>';
                                        } else {
                                            cell.innerHTML = '<span  id=""txt_' + recordid + '"" name=""active"" class=""' + getAllData.PlazaHeader[loop].PlazaID + ""_"" + getAllData.PlazaHeade");
            WriteLiteral(@"r[loop].DPlazaID + ""_"" + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" ></span>';
                                        }
                                    }
                                }
                                else {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<input type=""text"" value=""0""  id=""txt_' + recordid + '"" name=""exempted"" maxlength=""5"" disabled />';
                                    } else {
                                  
                                        cell.innerHTML = '<input type=""text""  id=""txt_' + recordid + '"" name=""active"" class=""' + getAllData.PlazaHeader[loop].PlazaID + ""_"" + getAllData.PlazaHeader[loop].DPlazaID + ""_"" + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" maxlength=""5"" disabled  />';
                                       
                                    }
          ");
            WriteLiteral(@"                      }

                            }
                        });


                        var dvTable = document.getElementById(getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID);
                        dvTable.appendChild(table);  
                        
                        //Set TAB order to textbox as vertical
                        $(function () {
                            $("".tblFareCreate tr"").each(function () {                                                             
                                $(this).find('td').each(function (i) { $(this).find('input').attr('tabindex', i + 1); $(""#btnUpdateDetail"").attr('tabindex', i + 2); });                         
                            });
                        });
                    }

                    for (var idx in getAllData.BindData) {
                        // var recordid = getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' ");
            WriteLiteral(@"+ getAllData.BindData[idx].PaymentMeansID + '_';
                        var recordid = getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].FareID + '_100_200_' + getAllData.BindData[idx].DPlazaID;
                        var fareAmount = (getAllData.BindData[idx].Amount == 0) ? """" : getAllData.BindData[idx].Amount;
                        fareAmount = (getAllData.BindData[idx].Active == 0) ? """" : fareAmount;
                        
                        if (mode != ""view"") {
                            if ($('input[type=text][id^=""txt_' + recordid + '""]')[0] != undefined) { /* $('input[type=text][id^=""txt_' + recordid + '""]')[0].value = fareAmount; */} 
                        }
                        if (mode == ""view"") { /*$('span[id^=""txt_' + recordid + '""]')[0].inn");
            WriteLiteral(@"erText = fareAmount;*/}
                        if (mode == ""view"") {
                          
                            if (getAllData.BindData[idx].IsExempted == 1) {
                                if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) {
                                    $('span[id=""txt_' + recordid + '""]')[0].disabled = true;
                                    $('span[id=""txt_' + recordid + '""]')[0].innerText = getAllData.BindData[idx].Amount;
                                    $('span[id=""txt_' + recordid + '""]')[0].name = ""exempted"";
                                }
                            }
                            else {
                                if (getAllData.BindData[idx].Active == 1) {
                                    if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) {
                                        $('span[id=""txt_' + recordid + '""]')[0].disabled = false;
                                        $('span[id=txt_' + r");
            WriteLiteral(@"ecordid + ']')[0].innerText = fareAmount;
                                    }
                                } else {
                                    if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) {
                                        $('span[id=""txt_' + recordid + '""]')[0].innerHTML = '';
                                    }
                                }

                            }

                        } else {

                            if (getAllData.BindData[idx].IsExempted == 1) {
                                if ($('input[type=text][id=""txt_' + recordid + '""]')[0] != undefined) {
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].disabled = true;
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].value = getAllData.BindData[idx].Amount;
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].name = ""exempted"";
                             ");
            WriteLiteral(@"   }
                            }
                            else {
                                if (getAllData.BindData[idx].Active == 1) {
                                    if ($('input[type=text][id=""txt_' + recordid + '""]')[0] != undefined) {
                                        $('input[type=text][id=""txt_' + recordid + '""]')[0].disabled = false;
                                        $('input[type=text][id=""txt_' + recordid + '""]')[0].name = ""active"";
                                        $('input[type=text][id=""txt_' + recordid + '""]')[0].value = fareAmount;
                                    }
                                } else {
                                    
                                    if ($('input[type=text][id=""txt_' + recordid + '""]')[0] != undefined) {
                                        $('input[type=text][id=""txt_' + recordid + '""]')[0].disabled = true;
                                    }
                                }
             ");
            WriteLiteral(@"               }
                        }
                    }// --bind data.

                   
                    focusFirst('.tblFareCreate input[type=""text""]');
                    //$(this).find(""table input[id^='txt_']"").on('keypress', function (e) { alert(); validNumber(this, 'Only numeric allowed', event); });
                    $(""table input[id^='txt_']"").on('keypress', function (e) {  validNumber(this, 'Only numeric allowed', event); });
                    //- Calculate the fare on textbox. and validate the parameters.                   
                    $('.tblFareCreate input').on('keyup', function (e) {
                        if (e.which == 27) { this.value = 0; }
                        var id = this.id.split(""_"");
                        var textboxClassName = id[6] + ""_"" + id[10] + ""_"" + id[1] + ""_"" + id[2];
                        if (this.className == (textboxClassName + ""_1"")) {
                            var fare = parseFloat(this.value);
                       ");
            WriteLiteral(@"     if (fare > 0) {
                                var textboxStatus = $(""input[type='text'][class^='"" + textboxClassName + ""_4']"")[0].disabled;
                                if (!textboxStatus) $(""input[type='text'][class^='"" + textboxClassName + ""_4']"").val(fare / 2);
                            } else {
                                $(""input[type='text'][class^='"" + textboxClassName + ""_4']"").val("""");
                            }

                        }

                    });
                    $('.tblFareCreate input').on('blur', function (e) {
                        var id = this.id.split(""_"");
                        var textboxClassName = id[6] + ""_"" + id[10] + ""_"" + id[1] + ""_"" + id[2];
                        if (this.value > 0) {
                            if (this.className == (textboxClassName + ""_2"")) {
                                var fare = parseFloat($(""input[type='text'][class^='"" + textboxClassName + ""_1']"").val());
                                if (fare >");
            WriteLiteral(@" 0) {
                                    if (this.value <= fare) { saveRecordProcess = false; Message(""Fare for Return Journey should greater than Single Journey."", """", 3000); this.focus(); } else { saveRecordProcess = true;}
                                }
                            }
                            if (this.className == (textboxClassName + ""_11"")) {
                                var fare = parseFloat($(""input[type='text'][class^='"" + textboxClassName + ""_1']"").val());
                                if (fare > 0) {
                                    if (this.value <= fare) { saveRecordProcess = false; Message(""Fare for Monthly pass should greater than Single Journey."", """", 3000); this.focus(); } else { saveRecordProcess = true;}
                                }
                            }
                        }

                    });


                }//project ==2
                if (getAllData.ShowFareVersion != undefined) {
                    if (getAllData.");
            WriteLiteral(@"ShowFareVersion == 1) {
                        $(""#HeaderAnchorArea"").append(""<a id='btnFareVersion' href='#' onclick='ChangeFareVersion(this,event)'> | Change fare version | </a>"");

                    } else {
                        $(""#HeaderAnchorArea"").empty();
                    }
                }
                 BindFareDetails(EditRow.ID, mode, EditRow.PlazaID);
                if (getAllData.PlazaHeader.length < 2) { $(""div[class='panel']"").addClass("" w3-show""); $(""span[class='accordion'] i"").removeClass(""fa fa-plus-square-o""); $(""span[class='accordion'] i"").addClass(""fa fa-minus-square-o""); }
                else {
                    $(""div[class='panel']"").addClass("" w3-hide""); $(""span[class='accordion'] i"").removeClass(""fa fa-minus-square-o""); $(""span[class='accordion'] i"").addClass(""fa fa-plus-square-o"");
                }

            } else {
                $(""#dataGrid"").prepend(`<div class=""watermark"">Please map the fare</div>`);
                $(""#btnSave"").hide(); $(""#btnUpdateDetail");
            WriteLiteral(@""").hide();
            }
        }
        $('#tblFareCreate input:text').first().focus();
    }
    //#endregion

    //#region  check fare condition single journey and return journey.
    function CheckFareCondition() {
        $('#tblFareCreate tr').each(function () {
            var id = this.id.split(""_"");
            if (id[0] != ""rowHeader"") {
                if ($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_1']"").val() != undefined && $(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_2']"").val() != undefined) {
                    var singleFare = parseFloat($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_1']"").val());
                    var returnFare = parseFloat($(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_2']"").val());
                    if (singleFare != 0 || singleFare != null) {
                        if (returnFare <= singleFare) {
                            $(""input[type='text'][class^='"" + id[1] + ""_"" + id[2] + ""_2']"").focus()");
            WriteLiteral(@";
                            saveRecordProcess = false;
                            return false;
                        }
                        else {
                            if (saveRecordProcess == true) { saveRecordProcess = true; }
                        }
                    }
                }

            }
        });
        return saveRecordProcess;
    }
    //#endregion

    function ChangeFareVersion(controlID, event) {
        document.getElementById('id01').style.display = 'block';

    }

</script>");
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
