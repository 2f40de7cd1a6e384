/*
 * Renders a partial view that writes a fixed block of styles, header controls, an empty dataGrid
 * container and browser script, while the fare grid itself is built in the browser.
 * DisplayEditFareData requests fare details for a mode and fare and, by ProjectTypeID, appends one
 * table per plaza header, with a header row of journey types and one row per subclass. For project
 * type 2 all tables are appended to the page before the BindData pass, since that pass finds each
 * amount cell by its id. ShowFareSummary posts a fare and plaza synchronously and writes each
 * returned amount into cells whose ids start with col_ plus ClassID, SUBClassID and
 * PaymentMeansID; for 3, 7 and 2 that prefix is col_3_7_2, and an Amount of 0 adds the red zero
 * class. Both paths pass server text through htmlEncode, which escapes five characters, before it
 * goes into markup.
 */
namespace AspNetCore
{
    #line hidden
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #nullable restore
#line 1 "/Areas/Admin/Views/Fare/_FareSummary.cshtml"

#line default
#line hidden
#nullable disable
    /// <summary>
    /// Records the SHA1 checksum and path of the .cshtml source this class belongs to. Razor
    /// compares it with the current file to tell whether the view source has changed.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"69b3f10db0477ade77fbc14d592ca2da9cd4e7c8", @"/Areas/Admin/Views/Fare/_FareSummary.cshtml")]
    public class Areas_Admin_Views_Fare__FareSummary : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page, markup, styles and script, as one literal. It reads no model and
        /// awaits nothing, which is why warning 1998 is suppressed around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // In DisplayEditFareData for project type 2, each cell id has the form
            // txt_ClassID_SubClassID_PaymentMeansID_ProjectID_CPlazaID_PlazaID_FareID_100_200_DPlazaID.
            // The binding pass rebuilds the same string from BindData fields, so both builders
            // must keep the same field order or no amount lands in its box.
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
      Company                           : Contoso Tolling Ltd
      Page Name			                : _FareSummary.cshtml
      Description	                    : Show fare types for map fare. Display summary on fare approval page.
      Created By					    : Jane Doe
      Page                              : Fare Summary
  ----------------------------------------------------------------------------------------------->
<style type=""text/css"">
 .card { position: relative; width: 100%;  height: 100%;  cursor: pointer;  transform-style: preserve-3d; transform-origin: center right;  transition: transform 1s;  transition-duration: 2s;  }
 .card.is-flipped { transform: translateX(-100%) rotateY(-180deg);  }
 .card__face {position: absolute;  width: 100%;  height: 100%; /*line-height: 260px; color: white;  text-align: center;  font-weight: bold;  */
  backface-visibility: hidden; }
 .card__face--front { background: red; transform: rotateY(0deg);}
 .card__face--back { background: blue; transform: rotateY(180deg);}
  #dataGrid table {  padding: 10px;  }
 .divleft {  float: left; margin-right: 5px; border: solid .5px var(--q-green); border-radius: 0px 20px 0px 20px; padding: 10px; transform: rotate3d(1,1,1,20deg);    }
 .divright { float: left;  margin-right: 5px; border: solid .5px var(--q-green);  border-radius: 0px 20px 0px 20px;  padding: 10px; transform: translate(50px); box-shadow: 10px 10px 6px 8px #808080;}
 #dataGrid table { border: none !important; margin-top: 10px; width: 100%;border-collapse: collapse;border-left: none;border-right: none;background-color: transparent; color: #FFF; text-align: left; }
 #dataGrid input[disabled] { opacity:0.3; }         
 #dataGrid  table tr:hover { background-color: gray; cursor: pointer;}
 #dataGrid  table tr:first-child { border-bottom:solid #888 0.5px; text-transform:capitalize; background-color: #323f38;  }
 #dataGrid table tr { border-bottom:solid #888 0.5px;  }
 #dataGrid  table tr td { padding:0px;  font-size:12px!important;  width:10%; }
 #dataGrid  table tr td span { padding-left:1px }
 .disabled {background-color: black;color: black;opacity: 0.3;}
 .zero { color: red;content: '\2212';}
 .panel { padding: 5px 0px; display: none; background-color: transparent;overflow: hidden;color: white;  }
 .accordion {  margin-top: 10px; background-color: #eee; background-color: transparent; cursor: pointer;  padding: 5px 10px; width: 100%;  border: none;  text-align: left; outline: none; font-size: 15px;  transition: 0.4s;    }
    /*.active, .accordion:hover { background-color: #cca;  }*/
  .panel { padding: 5px 0px;display: none;background-color: transparent; overflow: hidden;color: white; }
  .checked {   color: green;}
  .collapsible {  background-color: #777;  color: white;  cursor: pointer;  width: 90%;  border: none;  text-align: left;  outline: none; font-size: 14px; 
}
</style>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""frmSummary"" class="""">
                <label class=""HeadTitle w3-margin-right""><strong>Fare Summary</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:none;"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"">
            <span><a href=""/Admin/Fare/FareApprove"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!---------------------------------------------------------->
<br />

<div id=""divSetScroll"" style=""max-height:380px;overflow-y:scroll;    overflow-x: hidden;"">
    <form id=""frmfareCreate"">
        <div id=""dataGrid"">
        </div>
    </form>
</div>
<br />
<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#btnEditUI"").prop(""style"", ""display:none;"");
    });
    $(function () { /* ApprovalFareSummary();*/ });
    function htmlEncode(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }
    function ShowFareSummary(row) {       
        $.ajax({
            type: 'POST',
            url: ""/Admin/Fare/UpdateFareDetail/"",
            data: ({ 'id': row.FareID, 'plazaID': row.PlazaID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            success: function (getAllData) {

                if (getAllData.length > 0) {
                    if (getAllData.length > 0) {
                        var findId;
                        for (var i = 0; i < getAllData.length; i++) {
                            findId = getAllData[i].ClassID + ""_"" + getAllData[i].SUBClassID + ""_"" + getAllData[i].PaymentMeansID;
                            (getAllData[i].Amount == 0) ? $('td[id^=col_' + findId + ']').addClass("" zero"") : $('td[id^=col_' + findId + ']').removeClass("" zero"");
                            $('td[id^=col_' + findId + ']').html($.trim(getAllData[i].Amount));
                        } // end for loop.
                    }
                } else {
                    $(""#dataGrid"").append(`<div class=""watermark"">Please map fare.</div>`);
                    $(""#btnSave"").hide();
                }

                $(""#fareSummary"").append('<div> Fare Name :-' + htmlEncode(row.Description) + '</div><div> Tax Rate :-' + htmlEncode(row.TaxRate) + ' </div><div> Fare Count :-' + htmlEncode(row.Count) + ' </div><div> Active Date :-' + htmlEncode(row.DOA.split(""T"")[0]) + ' </div><div> Active Time :-' + htmlEncode(row.DOA.split(""T"")[1]) + ' </div>');
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
        });// end ajax
    }

 
    //---------show fre detail.
    function DisplayEditFareData(EditRow, mode) {    
        var getAllData = GetData(""/Admin/Fare/GetFareDetails"", { 'mode': mode, 'fareID': EditRow.FareID });
        if (getAllData.status == ""alert"" && mode != ""view"") {
            Message(getAllData.Message, getAllData.status, 3000);
            $(""#addEditData"").hide();
            $(""#viewGridData"").show();
        } else {

            if (getAllData.BindData.length > 0) {               
                if (getAllData.ProjectTypeID == 1) {
                   
                    for (var loop = 0; loop < getAllData.PlazaHeader.length; loop++) {
                        var titleName = (getAllData.PlazaHeader[loop].CPlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? getAllData.PlazaHeader[loop].SourcePlaza : getAllData.PlazaHeader[loop].SourcePlaza + ` &rarr; ` + getAllData.PlazaHeader[loop].DestinationPlaza + ` &rarr; ` + getAllData.PlazaHeader[loop].SourcePlaza;
                        $(""#dataGrid"").append(`<div class=""panel"" id=""`+ getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `""></div>`);
                        var table = document.createElement(""TABLE"");
                        table.id = ""tblFareCreatedSummary"";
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
                                var trip = (getAllData.Trip != null) ? getAllData.Trip.TotalTrips : 0;
                                (getAllData.JurneyType[idx].PaymentMeansID == 11) ? cell.innerHTML = '<span id=""lblTripId"">' + htmlEncode(getAllData.JurneyType[idx].Description) + '</span><span style=""color:burlywood; font-weight:bold;""> [ Trip- ' + trip + ' ]</span>' : cell.innerHTML = '<span>' + htmlEncode(getAllData.JurneyType[idx].Description) + '</span>'; // header columns.
                            }
                        }

                        var names = []; var count = 0;
                        $(getAllData.BindData).each(function () { names.push(this.SUBClassID); })
                        var uniqueNames = [];
                        $.each(names, function (i, el) { if ($.inArray(el, uniqueNames) === -1) uniqueNames.push(el); });

                        for (var i in uniqueNames) {
                            row = table.insertRow(-1);
                            row.id = 'row_' + uniqueNames[i];
                            var cell = row.insertCell(-1);
                            $(getAllData.BindData).each(function () {
                                if (this.SUBClassID == uniqueNames[i]) { cell.innerHTML = '<span>' + htmlEncode(this.Description) + '</span>'; }
                            });

                            for (var idx in getAllData.BindData) {
                                if (getAllData.BindData[idx].SUBClassID == uniqueNames[i]) {
                                    var cell = row.insertCell(-1);
                                    cell.id = ""td_"" + uniqueNames[i] + '_' + getAllData.BindData[idx].PaymentMeansID;
                                }
                            }
                            // bind textbox.
                        }
                        var dvTable = document.getElementById(getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID);
                        dvTable.appendChild(table);
                        for (var idx in getAllData.BindData) {
                            var columnValue = (getAllData.BindData[idx].Amount == 0) ? """" : getAllData.BindData[idx].Amount;
                            if (mode == ""view"") {

                                if (getAllData.BindData[idx].IsExempted == 1) {
                                    $(""table[id='tblFareCreatedSummary'] td[id^='td_"" + getAllData.BindData[idx].SUBClassID + ""_"" + getAllData.BindData[idx].PaymentMeansID + ""']"").html('<span id=""txt_' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SubClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].DPlazaID + '_' + getAllData.BindData[idx].FareID + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0) + '_' + htmlEncode(getAllData.BindData[idx].Description) + '_' + idx + '_' + getAllData.BindData[idx].IsExempted + '""  maxlength=""5"" disabled >' + columnValue + '</span>');
                                } else {
                                    if (getAllData.BindData[idx].Active == 1) {
                                        $(""table[id='tblFareCreatedSummary'] td[id^='td_"" + getAllData.BindData[idx].SUBClassID + ""_"" + getAllData.BindData[idx].PaymentMeansID + ""']"").html('<span id=""txt_' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].DPlazaID + '_' + getAllData.BindData[idx].FareID + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0) + '_' + htmlEncode(getAllData.BindData[idx].Description) + '_' + idx + '_' + getAllData.BindData[idx].IsExempted + '"" class=""' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '"" maxlength=""5"" > ' + columnValue + '</span>');
                                    } else {
                                        $(""table[id='tblFareCreatedSummary'] td[id^='td_"" + getAllData.BindData[idx].SUBClassID + ""_"" + getAllData.BindData[idx].PaymentMeansID + ""']"").html('<span id=""txt_' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].DPlazaID + '_' + getAllData.BindData[idx].FareID + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0) + '_' + htmlEncode(getAllData.BindData[idx].Description) + '_' + idx + '_' + getAllData.BindData[idx].IsExempted + '"" class=""' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '"" maxlength=""5""  > ' + columnValue + '</span>');
                                    }

                                }
                            } else {
                                if (getAllData.BindData[idx].IsExempted == 1) {
                                    $(""table[id='tblFareCreatedSummary'] td[id^='td_"" + getAllData.BindData[idx].SUBClassID + ""_"" + getAllData.BindData[idx].PaymentMeansID + ""']"").html('<input type=""text"" value=""' + columnValue + '"" id=""txt_' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].DPlazaID + '_' + getAllData.BindData[idx].FareID + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0) + '_' + htmlEncode(getAllData.BindData[idx].Description) + '_' + idx + '_' + getAllData.BindData[idx].IsExempted + '"" class=""' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '""  maxlength=""5"" disabled />');
                                } else {
                                    $(""table[id='tblFareCreatedSummary'] td[id^='td_"" + getAllData.BindData[idx].SUBClassID + ""_"" + getAllData.BindData[idx].PaymentMeansID + ""']"").html('<input type=""text"" value=""' + columnValue + '"" id=""txt_' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].DPlazaID + '_' + getAllData.BindData[idx].FareID + '_' + ((getAllData.Trip != null) ? getAllData.Trip.TripsID : 0) + '_' + htmlEncode(getAllData.BindData[idx].Description) + '_' + idx + '_' + getAllData.BindData[idx].IsExempted + '"" class=""' + getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '"" maxlength=""5"" />');
                                }
                            }

                        }

                       
                        focusFirst('#tblFareCreatedSummary input[type=""text""]');
                    }
                }
                else if (getAllData.ProjectTypeID == 2) {
                    var titleName = """";
                    for (var loop = 0; loop < getAllData.PlazaHeader.length; loop++) {
                        if (getAllData.PlazaHeader[loop].IsSource == 1) {
                            titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? htmlEncode(getAllData.PlazaHeader[loop].SourcePlaza) : htmlEncode(getAllData.PlazaHeader[loop].SourcePlaza) + `<span class=""fa fa-long-arrow-right w3-large""></span>` + htmlEncode(getAllData.PlazaHeader[loop].DestinationPlaza) + ` <span class=""fa fa-long-arrow-right w3-large""></span> ` + htmlEncode(getAllData.PlazaHeader[loop].SourcePlaza);
                        } else if (getAllData.PlazaHeader[loop].IsSource == 0) {
                            titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? htmlEncode(getAllData.PlazaHeader[loop].SourcePlaza) : htmlEncode(getAllData.PlazaHeader[loop].SourcePlaza) + ` <span class=""fa fa-long-arrow-right w3-large""></span> ` + htmlEncode(getAllData.PlazaHeader[loop].DestinationPlaza);
                        }
                        //var titleName = (getAllData.PlazaHeader[loop].PlazaID == getAllData.PlazaHeader[loop].DPlazaID) ? getAllData.PlazaHeader[loop].SourcePlaza : getAllData.PlazaHeader[loop].SourcePlaza + ` &rarr; ` + getAllData.PlazaHeader[loop].DestinationPlaza + ` &rarr; ` + getAllData.PlazaHeader[loop].SourcePlaza
                        $(""#dataGrid"").append(`<span style=""background-color:none;"">
        <table style=""width:; text-align:left;"" class=""tblFindPlaza_`+ getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `"">
            <tr style=""background-color:#2a3139;color:white;"" id=""header_row_"">
               <td style=""text-transform:uppercase;""> <span  class=""accordion"" onclick=""ShowHideUserPanel('` + getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `')"" ><i class=""fa fa-plus-square-o"" id=""` + getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `_1""></i> ` + titleName + `</span></td>

            </tr>
        </table>
 </span>
<div class=""panel"" id=""`+ getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID + `""></div>`);
                        var table = document.createElement(""TABLE"");
                        table.className = ""tblFareCreate"";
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
                                (getAllData.JurneyType[idx].PaymentMeansID == 11) ? cell.innerHTML = '<span id=""lblTripId"">' + htmlEncode(getAllData.JurneyType[idx].Description) + '</span><span style=""color:burlywood; font-weight:bold;""> [ Trip- ' + trip + ' ]</span>' : cell.innerHTML = '<span>' + htmlEncode(getAllData.JurneyType[idx].Description) + '</span>'; // header columns.
                            }
                        }
                       
                        $(getAllData.SubClassList).each(function () {
                            row = table.insertRow(-1);
                            row.id = 'row_' + this.ClassID + '_' + this.SubClassID;
                            var cell = row.insertCell(-1); cell.innerHTML = htmlEncode(this.Description);
                            for (var idx in getAllData.JurneyType) {
                                $(""#txtHiddenFareTripID"").val((getAllData.Trip != null) ? getAllData.Trip.TripsID : """");

                                var recordid = this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '_' + EditRow.ProjectID + '_' + getAllData.PlazaHeader[loop].CPlazaID + '_' + getAllData.PlazaHeader[loop].PlazaID + '_' + EditRow.FareID + '_100_200_' + getAllData.PlazaHeader[loop].DPlazaID;
                                var cell = row.insertCell(-1);
                                if (mode == ""view"") {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<span  id=""txt_' + recordid + '""  maxlength=""5"" disabled >0</span>';
                                    } else {
                                        if (this.Active == 1) {
                                            cell.innerHTML = '<span  id=""txt_' + recordid + '"" class=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" maxlength=""5"" ></span>';
                                        } else {
                                            cell.innerHTML = '<span  id=""txt_' + recordid + '"" class=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" ></span>';
                                        }
                                    }
                                }
                                else {
                                    if (this.IsExempted == 1) {
                                        cell.innerHTML = '<input type=""text"" value=""0""  id=""txt_' + recordid + '"" name=""exempted"" maxlength=""5"" disabled />';
                                    } else {
                                  
                                        cell.innerHTML = '<input type=""text""  id=""txt_' + recordid + '"" name=""active"" class=""' + this.ClassID + '_' + this.SubClassID + '_' + getAllData.JurneyType[idx].PaymentMeansID + '"" maxlength=""5""  />';
                                        //}
                                    }
                                }
                            }
                        });
                        var dvTable = document.getElementById(getAllData.PlazaHeader[loop].PlazaID + `_` + getAllData.PlazaHeader[loop].DPlazaID);
                        dvTable.appendChild(table);
                    }
                    for (var idx in getAllData.BindData) {                     
                        // var recordid = getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_';
                        var recordid = getAllData.BindData[idx].ClassID + '_' + getAllData.BindData[idx].SUBClassID + '_' + getAllData.BindData[idx].PaymentMeansID + '_' + getAllData.BindData[idx].ProjectID + '_' + getAllData.BindData[idx].CPlazaID + '_' + getAllData.BindData[idx].PlazaID + '_' + getAllData.BindData[idx].FareID + '_100_200_' + getAllData.BindData[idx].DPlazaID;
                        var fareAmount = (getAllData.BindData[idx].Amount == 0) ? """" : getAllData.BindData[idx].Amount;
                        fareAmount = (getAllData.BindData[idx].Active == 0) ? """" : fareAmount;
                        if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) { $('span[id=""txt_' + recordid + '""]')[0].innerText = fareAmount; }
                        if (mode == ""view"") {                         
                            if (getAllData.BindData[idx].IsExempted == 1) {
                                if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) {
                                    $('span[id=""txt_' + recordid + '""]')[0].disabled = true;
                                    $('span[id=""txt_' + recordid + '""]')[0].innerHTML = fareAmount;
                                }
                            }
                            else {

                                if (getAllData.BindData[idx].Active == 1) {
                                    if ($('span[id=""txt_' + recordid + '""]')[0] != undefined) {
                                        $('span[id=""txt_' + recordid + '""]')[0].disabled = false; $('span[id=txt_' + recordid + ']')[0].innerHTML = fareAmount;
                                    }
                                } else {
                                    if ($('span[id = ""txt_' + recordid + '""]')[0] != undefined) {
                                        $('span[id=""txt_' + recordid + '""]')[0].innerHTML = 'N/A';
                                    }
                                }

                            }

                        } else {

                            if (getAllData.BindData[idx].IsExempted == 1) {
                                if ($('input[type=text][id=""txt_' + recordid + '""]')[0] != undefined) {
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].disabled = true;
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].value = getAllData.BindData[idx].Amount;
                                    $('input[type=text][id=""txt_' + recordid + '""]')[0].name = ""exempted"";
                                }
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

                            }

                        }
                    }// --bind data.      
                    //Set TAB order to textbox as vertical
                    $(function () {
                        $('.tblFareCreate').each(function () {

                            $(this).find('tr').each(function () {
                                $(this).find('td').each(function (i) { $(this).find('input').attr('tabindex', i + 1); $(""#btnUpdateDetail"").attr('tabindex', i + 2); });
                            });
                        });
                    });
                  
                }
               
                // BindFareDetails(EditRow.ID, mode);
                if (getAllData.PlazaHeader.length < 2) { $(""div[class='panel']"").addClass("" w3-show""); $(""span[class='accordion'] i"").removeClass(""fa fa-plus-square-o""); $(""span[class='accordion'] i"").addClass(""fa fa-minus-square-o""); }

            } else {
                $(""#dataGrid"").prepend(`<div class=""watermark"">Please map the fare</div>`);
                $(""#btnSave"").hide(); $(""#btnUpdateDetail"").hide();
            }


        }
    }
</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled by the Razor page activator when the page is
        /// created. Their setters are private, so page code reads them but never assigns them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Set by the activator to a URL helper for the current request, which builds URLs from
        /// routes and actions.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Set by the activator to a view-component helper; the helper takes on the page's view
        /// context before a component is invoked by name or type, and it returns the rendered
        /// content.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Set by the activator to a JSON helper, which serializes a value into JSON content that
        /// can be written into the page output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Typed to dynamic because the page's model is dynamic. As a result, the expression-based
        /// helpers that take a lambda over the model cannot be used here, since C# expression trees
        /// may not contain dynamic operations.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
