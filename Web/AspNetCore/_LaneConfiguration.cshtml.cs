/*
 * Renders the lane configuration page as a single HTML response: a style block, a header bar, a
 * two-tab editing grid with Save and Back buttons, and an inline jQuery script. ExecuteAsync emits
 * all of it through ordered WriteLiteral calls and three empty attributes. In the script,
 * EditLaneConfiguration requests one lane's groups and detail rows from GetLaneConfigDetail and
 * builds a header table and a hidden detail panel for each group. SaveLaneConfigurationDtl later
 * reads those rows back by position in their element ids. The globals operationMode and
 * getParametersString are set during the load and read during the save, so saving depends on an
 * earlier load. ViewLaneConfiguration uses the same endpoint to build a read-only summary.
 */
#pragma checksum "/Areas/Configuration/Views/LaneConfig/_LaneConfiguration.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "da977c891386f0aed84d8b78abb273504b8914b5"
namespace AspNetCore {
    #line 4 "/Areas/Configuration/Views/LaneConfig/_LaneConfiguration.cshtml"
    
    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"da977c891386f0aed84d8b78abb273504b8914b5", @"/Areas/Configuration/Views/LaneConfig/_LaneConfiguration.cshtml")]
    public class Areas_Configuration_Views_LaneConfig__LaneConfiguration : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic> {
        #line hidden
        /// <summary>
        /// RazorInject members are set by the view activator when the page is created; this class
        /// never assigns them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Url is an IUrlHelper, which builds URLs from routes. This page's link and AJAX endpoints
        /// are fixed /Configuration/LaneConfig paths written inside the literals, so a change to
        /// that route means editing those strings, not this member.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Component is the IViewComponentHelper through which a Razor page can render view
        /// components into its output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Json is the IJsonHelper a Razor page can use to serialise values into script. On this
        /// page, JSON is produced in the browser instead. JSON.stringify quotes each group name for
        /// the ShowHideUser onclick argument and also serialises the configDetails string array for
        /// saving.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is typed IHtmlHelper&lt;dynamic&gt; to match the RazorPage&lt;dynamic&gt; base. The
        /// lane data arrives through AJAX only after this page has rendered, so its HTML encoding
        /// happens in the browser through the script's htmlEncode.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
        #pragma warning disable 1998
        /// <summary>
        /// Warning 1998 is off because this async method has no await. All output is synchronous
        /// writes, in sequence.
        /// </summary>
        public override async System.Threading.Tasks.Task ExecuteAsync() {
            // The page is written as consecutive literals that can break mid-token (".content i"
            // continues as "nput" in a later call), so they must stay contiguous and in order. The
            // #divTabDetail rules size the cells of the built tables, and tr:first-child colours
            // each table's header row.
            WriteLiteral(@"<style type=""text/css"">
    #divTabDetail table tr td {
        width: 10%;
        padding: 3px 0px;
    }

        #divTabDetail table tr td input[type=checkbox], input[type=radio] {
            transform: scale3d(1.4, 1.4,1.4);
        }

    #divTabDetail table tr:first-child {
        background-color: var(--q-sidebar);
    }

    table {
        border: none !important;
        margin-top: 10px;
        width: 100%;
        border-collapse: collapse;
        border-left: none;
        border-right: none;
        background-color: transparent;
        color: #FFF !important;
      ");
            // This chunk holds page-wide rules. The bare table, table tr and input[type=text]
            // selectors reach every table and textbox, including the summary tables that
            // ViewLaneConfiguration builds. In the list table tr td input[type=text],
            // input[type=password], the second selector is unscoped, so every password input gets
            // the 100px by 20px size. In .accordion, the later background-color, transparent,
            // overrides #eee. Inline cell widths that the script sets, such as 1% and 25% on
            // header cells, take precedence over the 10% #divTabDetail rule.
            WriteLiteral(@"  text-align: left;
        width: 100%;
    }

        table tr {
            border-bottom: solid 0.5px grey;
        }

            table tr:hover {
                background-color: var(--q-sidebar);
                cursor: pointer;
            }

            table tr th {
                margin-bottom: 5px;
            }

            table tr td input[type=text], input[type=password] {
                width: 100px;
                height: 20px;
            }

    input[type=text] {
        color: #FFF !important;
        border: solid 0.5px gray !important;
        border-bottom: solid 0.5px gray !important;
    }

    .accordion {
        margin-top: 10px;
        background-color: #eee;
        background-color: transparent;
        cursor: pointer;
        padding: 5px 10px;
        width: 100%;
        border: none;
        text-align: left;
        outline: none;
        font-size: 15px;
  ");
            // .panel starts hidden; adding w3-show is what reveals a group's detail table.
            WriteLiteral(@"      transition: 0.4s;
    }
    /*.active, .accordion:hover { background-color: #cca;  }*/
    .panel {
        padding: 5px 0px;
        display: none;
        background-color: transparent;
        overflow: hidden;
        color: white;
    }

    .checked {
        color: green;
    }

    .collapsible {
        background-color: #777;
        color: white;
        cursor: pointer;
        width: 90%;
        border: none;
        text-align: left;
        outline: none;
        font-size: 14px;
    }

    #ddlClasslist button {
        background-color: transparent;
    }

    .active, .collapsible:hover {
        background-color: #555;
    }

    .content {
        margin-top: 10px;
        width: auto;
        padding: 0px 5px;
        max-height: 0;
        overflow: hidden;
        transition: max-height 0.5s ease-out;
        background-color: #f1f1f1;
        border-radius: 5px;
        color: #000;
    }

        .content label {
            width: auto;
            margin-right: 0px;
        }

        .content i");
            // .hide-password starts hidden and is shown only while a password is displayed as
            // text.
            WriteLiteral(@"nput[type=checkbox] {
            margin: 10px 8px;
            padding: 0px 5px;
            transform: scale3d(1.4,1.4,1.4);
            cursor: pointer;
        }

    .hide-password {
        display: none;
    }

    #divHO {
        position: absolute !important;
        left: 50% !important;
    }
</style>
<script type=""text/javascript"">
</script>
<div class=""showLaneDetail w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:50%;top:106px; display:none;"">
    <span id=""lblPlazaName""></span>&emsp;<span id=""lblLaneDetails""></span>&emsp;<span id=""lblLaneIP""></span>&emsp;<span id=""lblLaneType""></span>
</div>

<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form method=""post"" id=""frmAddConfig4""");
            // Offsets are character positions in the view source. 3984 plus the 8 characters of `
            // class="` gives 3992. With zero values, only the prefix and suffix are written, so
            // the form gets an empty class attribute.
            BeginWriteAttribute("class", " class=\"", 3984, "\"", 3992, 0);
            // Closes the attribute opened above. With a value count of zero, BeginWriteAttribute
            // writes the prefix at once and EndWriteAttribute writes the closing quote. The two
            // calls must therefore stay paired and adjacent. Giving the attribute a value would
            // need WriteAttributeValue calls between them and a matching count.
            EndWriteAttribute();
            // Heading markup. The reset icon starts with display:none, and neither icon label has
            // an inline handler. The Back to List link navigates to /Configuration/LaneConfig,
            // which is a different path from the btnBack button further down. The divMessage block
            // and the showUIModal container start empty. The literal ends inside the id of
            // frmAddConfig3, and the next call completes it.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Lane Configuration</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
            <span><a href=""/Configuration/LaneConfig"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents             ----------------------------->
<div id=""showUIModal""></div>
<!-------------------------------------------------------- -->
<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post"" id=""f");
            // Completes the form id and opens the scrolling container, whose id attribute follows.
            // Save and Back are type=button and sit after the form closes, so clicking them never
            // posts the form, and data leaves only through the script. The 410px height with
            // overflow:auto keeps a long list of groups scrolling inside the container while the
            // buttons stay below it.
            WriteLiteral(@"rmAddConfig3"" ng-app=""uigridApp"">
            <div");
            // 5101 plus the 5 characters of ` id="` gives 5106. The scrolling container is written
            // with an empty id.
            BeginWriteAttribute("id", " id=\"", 5101, "\"", 5106, 0);
            // Ends the empty id attribute. Because the container has no usable id, the script
            // reaches its contents through the ids inside it, configdataGrid and divTabDetail. The
            // hidden txtStatus2 sits outside configdataGrid, so it survives the empty() call in
            // ViewLaneConfiguration. Both EditLaneConfiguration and ViewLaneConfiguration write
            // the lane id into it before sending their requests.
            EndWriteAttribute();
            // txtStatus2 holds the loaded lane id; its starting "0" makes saving refuse. div_tab_1
            // starts visible and div_tab_2 hidden. EditLaneConfiguration appends into both.
            WriteLiteral(@" style=""overflow:auto;height:410px;margin-bottom:5px;"">
                <div class=""w3-container w3-row"">
                    <input type=""hidden"" class=""txtStatus"" id=""txtStatus2"" value=""0"" />
                </div>
                <div id=""configdataGrid"" class=""w3-text-white"">
                    <div id=""divHeaderTab"" class=""w3-row tab"">
                        <a href=""javascript:void(0)"" onclick=""openTab(event, div_tab_1);"">  <div class=""tablink w3-bottombar w3-border-red"">Hardware Detail</div>  </a>
                        <a href=""javascript:void(0)"" onclick=""openTab(event, div_tab_2);"">  <div class=""tablink w3-bottombar"">Lane Parameter</div>  </a>
                    </div>
                    <div id=""divTabDetail"">
                        <div id=""div_tab_1"" class=""w3-container role"" style=""display:block""> </div>
                        <div id=""div_tab_2"" class=""w3-container role"" style=""display:none""> </div>
    ");
            // Save has no inline handler; the click is bound in document ready.
            WriteLiteral(@"                </div>
                </div>
                <br />
            </div>

        </form>

        <div class=""w3-row"">
            <div class=""w3-third"">
                <div class=""w3-col s4 "">
                    &nbsp;
                </div>
                <div class=""w3-col s8"">
                    <button type=""button"" id=""btnSaveDetail"" class=""btnSaveConfigDetail""");
            // 6460 plus the 8 characters of ` title="` gives 6468, so Save gets an empty title.
            BeginWriteAttribute("title", " title=\"", 6460, "\"", 6468, 0);
            // Ends the empty title attribute. The click binding finds this button by its class,
            // btnSaveConfigDetail, while ViewLaneConfiguration hides it by its id, btnSaveDetail,
            // so renaming either one means updating the matching script selector. That click
            // handler is the only place in the page that calls SaveLaneConfigurationDtl.
            EndWriteAttribute();
            // Back to list reloads the whole page. operationMode stays 0 until a lane is loaded,
            // and saving acts only in mode 1 or 2. htmlEncode turns null or undefined into an
            // empty string and escapes &, <, >, " and ' before server text is concatenated into
            // markup. The plaza label is set only when a choice other than "-SELECT-" is made, and
            // txtStatus2 takes the lane id.
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                    <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                </div>
            </div>
        </div>
    </div>

</div>


<script type=""text/javascript"">
    // click on lane configuration method.
    // find operation mode 1- save mode. 2- edit mode, 0-none.
    var operationMode = 0;
    var getParametersString = """"; // get parameter detail when click confing.
    var saveparametersString = """"; // get parameter detail when click save button.
    $(function () { });
    function htmlEncode(value) {
        return (value == null ? """" : String(value)).replace(/&/g, ""&amp;"").replace(/</g, ""&lt;"").replace(/>/g, ""&gt;"").replace(/""/g, ""&quot;"").replace(/'/g, ""&#39;"");
    }
    function EditLaneConfiguration(record) {
        var plazaname = $(""#divSelectCloseTollPlaza option:selected"").text();
        if (plazaname != ""-SELECT-"" && plazaname != """") {
            $(""#lblPlazaName"").text(""Plaza Name : "" + plazaname + """");
        }

        $("".showLaneDetail"").show();
        $(""#txtStatus2"").val(record.ID); $(""#lblLaneDetails"").text(""Lane Name : "" + record.LaneName); $(""#lblLaneIP"").text(""Lane IP : "" + record.LaneIp); $(""#lblLaneType"").text(""Type : "" + record.Type);

        $.ajax({
            type: 'POST',
            url: ""/Configuration/LaneConfig/Get");
            // The request is synchronous, so the tabs are built before EditLaneConfiguration
            // returns. On error nothing is drawn, and complete still hides the loader.
            WriteLiteral(@"LaneConfigDetail/"",
            data: ({ 'id': record.ID, 'plazaId': record.PlazaID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (getAllData) {
                // getAllData :: all modules and its pages detail.
                //- create structure on UI.  record.id = Tolllane id.
                var tabid = 1, tabsize = 14;
                var rowcount = 0;
                for (var cnt = 0; cnt < getAllData.ConfigType.length; cnt++) {
                    { rowcount++; }
                }
                if (rowcount <= tabsize) { totaltab = 1; } else { totaltab = (rowcount / tabsize) + 1; }
                if (getAllData.ConfigType != null) {
                    for (var idx = 0; idx < getAllData.ConfigType.length; idx++) {

                        // lane config type.
                        selectRadio = true;
                        var setIClass = ""fa fa-plus-square-o"";
                        if (getAl");
            // Every id built here is later split on "_", so the Description (spaces removed), Name
            // and ShortDesc must not contain "_". For an input id such as
            // txt_Default1_12_4_31_Camera_H_Camera, split("_") gives [2]=12 (record.ID), [3]=4
            // (LaneConfigID), [4]=31 (LaneConfigDtlID), [6]=H (ShortDesc, saved as ConfigType) and
            // [7]=Camera (Name). SaveLaneConfigurationDtl reads exactly these positions.
            WriteLiteral(@"lData.ConfigType[idx].MTTHTID == 18 && getAllData.ConfigType[idx].HTypeID == 3) { tabid = 2; setIClass = ""fa fa-minus-square-o""; } else { tabid = 1; setIClass = ""fa fa-plus-square-o""; }
                        $(""#divTabDetail  #div_tab_"" + tabid).append(`<span style=""background-color:none;"">
            <table style=""width:100%;"" class=""tblFindPlaza_`+ htmlEncode(record.PlazaID) + `"">
            <tr style=""background-color:#2a3139;"" id=""header_row_`+ htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + `_` + getAllData.ConfigType[idx].LaneConfigID + `"">
                <td style=""width:1%""><input type=""checkbox"" id=""chk_`+ htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + `_` + getAllData.ConfigType[idx].LaneConfigID + `"" /></td>
<td style=""width:25%""> <span title=""Click to show or hide the detail""  class=""accordion"" onclick=""ShowHideUser(` + htmlEncode(JSON.stringify(getAllData.ConfigType[idx].Description.replace(/ +/g, """"))) + `)"" ><i class=""` + setIClass + `"" id=""` + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + `_1""></i> ` + htmlEncode(getAllData.ConfigType[idx].Description) + `</span></td>

            </tr>
        </table>
 </span>
<div class=""panel"" id=""`+ htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + `""></div>`);
                        //- 18-3 lane request. and  18-2 hardware. and 18-1 io card.
                        var table = document.createElement(""TABLE"");
                        table.id = ""tbl_"" + getAllData.ConfigType[idx].Description.replace(/ +/g, """") + ""_"" + getAllData.ConfigType[idx].HTypeID;
                        for (var rows = 0; rows < getAllData.ConfigTypeDetail.length; rows++) {
                            // lane config type detail. record.ID is tolllaneID.
                            if (getAllData.ConfigType[idx].Description == getAllData.ConfigTypeDetail[rows].Hardware) {
                                row = table.insertRow(-1); row.style = ""border-bottom:solid #888 0.5px;"";
                                row.className = ""header_row_"" + getAllData.ConfigType[idx].Description.replace(/ +/g, """") + ""_"" + getAllData.ConfigType[idx].LaneConfigID;
                                row.id = 'row_' + getAllData.ConfigTypeDetail[rows].LaneConfigID + '_' + getAllData.ConfigTypeDetail[rows].LaneConfigDtlID + '_' + getAllData.ConfigTypeDetail[rows].Hardware.replace(/ +/g, """") + '_' + getAllData.ConfigTypeDetail[rows].MTTTID;
                                cell = row.insertCell(-1); cell.style = ""width:auto"";
                                cell.innerHTML = '<span style=""padding-left:5px""><i class=""fa fa-angle-right w3-tiny""></i>  ' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '</span>';
                                cell = row.insertCell(-1);
                                var txtid = htmlEncode(record.ID + ""_"" + getAllData.ConfigTypeDetail[rows].LaneConfigID + ""_"" + getAllData.ConfigTypeDetail[rows].LaneConfigDtlID + ""_"" + getAllData.ConfigTypeDetail[rows].Name.replace(/ +/g, """") + ""_"" + getAllData.ConfigTypeDetail[rows].ShortDesc);
                                //---> lane parameters
                                if (getAllData.ConfigTypeDetail[rows].MTTTID == 3) {
                                    if (getAllData.LaneConfigDetail.length > 0) { cell.innerHTML = '<input type=""checkbox""  class=""radio rdb_' + txtid + '""  name=""' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" tempStatus=""0"" onclick=""DataUpdateRadio(this.id,this)"" />'; }
                                    else { cell.innerHTML = '<input type=""checkbox""  class=""radio rdb_' + txtid + '""  name=""' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" tempStatus=""0"" onclick=""DataUpdateRadio(this.id,this)"" checked/>'; }

                                }
                                else {
                                    // multiple selection.
                                    if (getAllData.ConfigTypeDetail[rows].IsMSelection == 1) {
                                        cell.innerHTML = '<input type=""checkbox""  class=""radio rdb_' + txtid + '"" name=""' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" title=""Click to select Hardware type"" tempStatus=""0"" onclick=""DataUpdateRadio(this.id,this)""/>';
                                    } else {
                                        cell.innerHTML = '<input type=""radio""  class=""radio rdb_' + txtid + '"" name=""' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" title=""Click to select Hardware type"" tempStatus=""0"" onclick=""DataUpdateRadio(this.id,this)"" />';
                                    }
                                }
                                cell = row.insertCell(-1);
                                if (getAllData.ConfigTypeDetail[rows].IsDefault1Enable == 1) { cell.innerHTML = '<input type=""text"" id=""txt_Default1_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].DefaultValue) + '"" placeholder=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].Default1PlaceHolder) + '"" maxlength=""20"" class=""0"" onkeyup=""DataUpdateState(this.id,this)"" />'; }
                                else { cell.innerHTML = '<input type=""text"" id=""txt_Default1_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].DefaultValue) + '"" placeholder=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].Default1PlaceHolder) + '"" style=""visibility:hidden;""  maxlength=""20"" class=0 onkeyup=""DataUpdateState(this.id,this)""/>'; }
                                cell = row.insertCell(-1);
                                if (getAllData.ConfigTypeDetail[rows].IsDefault2Enable == 1) { cell.innerHTML = '<input type=""text"" id=""txt_Default2_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].DefaultValue1) + '"" placeholder=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].Default2PlaceHolder) + '"" maxlength=""20"" class=""0"" onkeyup=""DataUpdateState(this.id,this)"" />'; }
                                else { cell.innerHTML = '<input type=""text"" id=""txt_Default2_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].DefaultValue1) + '"" placeholder=""' + htmlEncode(getAllData.ConfigTypeDetail[rows].Default2PlaceHolder) + '"" style=""visibility:hidden;""  maxlength=""20"" class=""0"" onkeyup=""DataUpdateState(this.id,this)""/>'; }

                                if (getAllData.ConfigType[idx].IsUpReq == 1 && getAllData.ConfigTypeDetail[rows].MTTTID == 2) {
                                    var controlVisibility = (getAllData.ConfigTypeDetail[rows].IsDefault1Enable == 0 && getAllData.ConfigTypeDetail[rows].IsDefault2Enable == 0) ? ""hidden"" : ""visible"";
                                    cell = row.insertCell(-1);
                                    var uid = (getAllData.ConfigTypeDetail[rows].UserID == null) ? """" : getAllData.ConfigTypeDetail[rows].UserID;
                                    cell.innerHTML = '<input type=""text"" id=""txt_Userid_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(uid) + '""  placeholder=""User ID"" maxlength=""50""  style=""visibility:' + controlVisibility + ';"" class=""0"" onkeyup=""DataUpdateState(this.id,this)"" />';
                                    cell = row.insertCell(-1);
                                    var pass = (getAllData.ConfigTypeDetail[rows].Password == null) ? """" : getAllData.ConfigTypeDetail[rows].Password;
                                    cell.innerHTML = '<input type=""password"" id=""txt_Password_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value= ""' + htmlEncode(pass) + '"" placeholder=""User password"" maxlength=""50"" style=""visibility:' + controlVisibility + ';"" class=""0"" onchange=""DataUpdateState(this.id,this)""/>  <span class=""password-showhide""><span class=""show-password""></span> <span class=""hide-password""></span></span>';
                                }
                                else if (getAllData.ConfigType[idx].IsUpReq == 1 && getAllData.ConfigTypeDetail[rows].MTTTID == 3) {
                                    var controlVisibility = (getAllData.ConfigTypeDetail[rows].IsDefault1Enable == 0 && getAllData.ConfigTypeDetail[rows].IsDefault2Enable == 0) ? ""hidden"" : ""visible"";
                                    cell = row.insertCell(-1);
                                    var uid = (getAllData.ConfigTypeDetail[rows].UserID == null) ? """" : getAllData.ConfigTypeDetail[rows].UserID;
                                    cell.innerHTML = '<input type=""text"" id=""txt_Userid_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value=""' + htmlEncode(uid) + '""  placeholder=""Enter Value"" maxlength=""50""  style=""visibility:' + controlVisibility + ';"" class=""0"" onkeyup=""DataUpdateState(this.id,this)"" />';
                                    cell = row.insertCell(-1);
                                    var pass = (getAllData.ConfigTypeDetail[rows].Password == null) ? """" : getAllData.ConfigTypeDetail[rows].Password;
                                    cell.innerHTML = '<input type=""text"" id=""txt_Password_' + txtid + '_' + htmlEncode(getAllData.ConfigTypeDetail[rows].Name) + '"" value= ""' + htmlEncode(pass) + '"" placeholder=""Enter Value"" maxlength=""50"" style=""visibility:' + controlVisibility + ';"" class=""0"" onchange=""DataUpdateState(this.id,this)""/>';
                                }
                                else {
                                    cell = row.insertCell(-1); cell.innerHTML = ''; cell = row.insertCell(-1); cell.innerHTML = '';
                                }
                                if (getAllData.ConfigTypeDetail[rows].MTTTID == 3) {
                                    cell = row.insertCell(-1);
                                    cell.innerHTML = '<input type=""checkbox""  class=""radioisdefault rdb_isdefault_' + txtid + '"" name=""isdefault_' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" style=""opacity:0.1"" onclick=""return false"" checked  />';
                                }
                                else {
                                    if (getAllData.ConfigTypeDetail[rows].IsMSelection == 1) {
                                        cell = row.insertCell(-1); cell.innerHTML = '<input type=""checkbox""  class=""radioisdefault rdb_isdefault_' + txtid + '"" name=""isdefault_' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" style=""opacity:0.1"" onclick=""return false"" checked  />';
                                    } else {
                                        cell = row.insertCell(-1); cell.innerHTML = '<input type=""radio""  class=""radioisdefault rdb_isdefault_' + txtid + '"" name=""isdefault_' + htmlEncode(getAllData.ConfigType[idx].Description.replace(/ +/g, """")) + '_' + getAllData.ConfigType[idx].LaneConfigID + '"" style=""opacity:0.1"" onclick=""return false"" />';
                                    }
                                }
                            }
                        }
                        var dvTable = document.getElementById(getAllData.ConfigType[idx].Description.replace(/ +/g, """"));
                        dvTable.appendChild(table);
                    }
                }

                $('#divTabDetail input[type=""text""], input[type=""password""]').each(function (e) {
                    (this.parentElement.parentElement).id.split(""_"")[4] == ""3"" ? this.disabled = false : this.disabled = false;
                });

                //--> UI structure bind with data.
                $('#divTabDetail table tr').each(function () {
                    var chkbox = $(""input[name^='isdefault_"" + this.className.split(""_"")[2] + ""_"" + this.className.split(""_"")[3] + ""']"");
                    if (chkbox.length > 0) {
                        if (chkbox[0].type == ""radio"") {
                            if ($(""input[name="" + chkbox[0].name + ""]"")[0].checked == false) {
                                chkbox[0].checked = (true);
                            }
                        }
                        else if (chkbox[0].type == ""checkbox"") {
                            chkbox[0].checked = (true);
                        }

                    }
                });
                if (getAllData.LaneConfigDetail.length > 0) { operationMode = 2; } else { operationMode = 1; }
                if (getAllData.LaneConfigDetail.length > 0) {
                    var controls;
                    // check it.
                    $(""input[type='checkbox'][class*='_R']"").each(function () {
                        //      $(this).prop(""checked"",false);
                    });
                    getParametersString = """";
                    $(getAllData.LaneConfigDetail).each(function () {
                        if (this.ConfigType == ""R"") { getParametersString = getParametersString + ($.trim(this.DefaultValue) + $.trim(this.DefaultValue1) + $.trim(this.Active)); }

                    });
                    for (var idx = 0; idx < getAllData.LaneConfigDetail.length; idx++) {
                        var primaryID = getAllData.LaneConfigDetail[idx].TolllaneID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigDtlID;
                        var active = (getAllData.LaneConfigDetail[idx].Active === 1) ? true : false;
                        var isdefaultStatus = (getAllData.LaneConfigDetail[idx].IsDefault === 1) ? true : false;
                        // header checkbox
                        $(""input[type=radio][class*='rdb_"" + primaryID + ""_']"").attr(""checked"", active);
                        $(""input[type=radio][class*='rdb_isdefault_"" + primaryID + ""_']"").attr(""checked"", isdefaultStatus);
                        $(""input[type=checkbox][class*='rdb_isdefault_"" + primaryID + ""_']"").attr(""checked"", isdefaultStatus);
                        $(""input[type=checkbox][class*='rdb_"" + primaryID + ""_']"").prop(""checked"", active);
                        $(""input[type=checkbox][name^='"" + getAllData.LaneConfigDetail[idx].TolllaneID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigDtlID + ""']"").removeProp(""checked"");
                        $(""input[type=checkbox][name^='"" + getAllData.LaneConfigDetail[idx].TolllaneID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigID + '_' + getAllData.LaneConfigDetail[idx].LaneConfigDtlID + ""']"").prop(""checked"", active);
                        $(""input[id^='txt_Default1_"" + primaryID + ""']"").val($.trim(getAllData.LaneConfigDetail[idx].DefaultValue1));
                        $(""input[id^='txt_Default2_"" + primaryID + ""']"").val($.trim(getAllData.LaneConfigDetail[idx].DefaultValue2));
                        var userid = $.trim((getAllData.LaneConfigDetail[idx].UserID == null) ? """" : getAllData.LaneConfigDetail[idx].UserID);
                        var password = $.trim((getAllData.LaneConfigDetail[idx].Password == null) ? """" : getAllData.LaneConfigDetail[idx].Password);
                        $(""input[id^='txt_Userid_"" + primaryID + ""']"").val(userid);
                        $(""input[id^='txt_Password_"" + primaryID + ""']"").val(password);
                        //active header checkbox.
                        if ($(""input[type=radio][class*='rdb_"" + primaryID + ""_']"")[0] != undefined) {
                            if ($(""input[type=radio][class*='rdb_"" + primaryID + ""_']"")[0].checked == true) {
                                var controlName = $(""input[type=radio][class*='rdb_"" + primaryID + ""_']"")[0].name;
                                $(""input[type=checkbox][id$='_"" + controlName + ""']"").prop(""checked"", true);
                            }
                        }
                        if ($(""input[type=checkbox][class*='rdb_"" + primaryID + ""_']"")[0] != undefined) {
                            if ($(""input[type=checkbox][class*='rdb_"" + primaryID + ""_']"")[0].checked == true) {
                                var controlName = $(""input[type=checkbox][class*='rdb_"" + primaryID + ""_']"")[0].name;
                                $(""input[type=checkbox][id$='_"" + controlName + ""']"").prop(""checked"", true);
                            }
                        }
                    }
                }
                else {
                    $(""input[type=checkbox][name*=_LaneRequest"").each(function () {
                        // this.setAttribute(""checked"", true);
                    });
                }
                $(""#div_tab_2 div[class='panel']"").addClass(""panel w3-show"");
            },
            error: function (data) { },
            complete: function () { $(""#loader"").hide(); }
        });// end ajax
    }



    //#region view lane config detail
    functio");
            // ViewLaneConfiguration empties configdataGrid, which also removes the edit tabs
            // inside it, and hides Save, giving a read-only summary. The request is synchronous.
            // With no saved detail, only a watermark is shown.
            WriteLiteral(@"n ViewLaneConfiguration(record) {
        $(""#txtStatus2"").val(record.ID);
        $(""#btnSaveDetail"").hide();
        $(""#configdataGrid"").empty();
        $(""button[id='btnCancelForm']"").removeAttr('style'); $(""button[id='btnCancelForm']"").attr('style', 'display:none;');
        $.ajax({
            type: 'POST',
            url: ""/Configuration/LaneConfig/GetLaneConfigDetail/"",
            data: ({ 'id': record.ID, 'plazaId': record.PlazaID }),
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { },
            success: function (getAllData) {
                if (getAllData.LaneConfigDetail.length > 0) {
                    $("".HeadTitle"").html(`<strong>Active hardware detail</strong>`);
                    var idx = 1;
                    var table = document.createElement(""TABLE"");
                    table.style = ""width:100%;font-size:16px;"";
                    row = table.insertRow(-1);
                    cell = row.insertCell(-1); cell.innerHTML = 'La");
            // The first table is the lane summary line. The second lists saved detail except
            // ConfigType "R" rows.
            WriteLiteral(@"ne Name &rarr;' + htmlEncode(record.LaneName);
                    cell = row.insertCell(-1); cell.innerHTML = 'Lane Type &rarr;' + htmlEncode(record.Type); cell = row.insertCell(-1); cell.innerHTML = '';
                    cell = row.insertCell(-1); cell.innerHTML = 'Lane IP &rarr;' + htmlEncode(record.LaneIp); cell = row.insertCell(-1); cell.innerHTML = '';
                    var dvTable = document.getElementById(""configdataGrid"");
                    dvTable.appendChild(table);
                    var table = document.createElement(""TABLE"");
                    table.style = ""width:50%;border:solid;"";
                    row = table.insertRow(-1);
                    cell = row.insertCell(-1); cell.innerHTML = ""#""; cell = row.insertCell(-1); cell.innerHTML = ""Hardware"";
                    cell = row.insertCell(-1); cell.innerHTML = ""Default Value""; cell = row.insertCell(-1); cell.innerHTML = ""Default Value"";
                    $(getAllData.LaneConfigDetail).each(function () {
                        if (this.ConfigType != ""R"") {
                 ");
            // Row numbers count only the rows shown, starting at 1.
            WriteLiteral(@"           row = table.insertRow(-1);
                            cell = row.insertCell(-1); cell.innerHTML = idx++;
                            cell = row.insertCell(-1); cell.innerHTML = htmlEncode(this.Description); cell = row.insertCell(-1); cell.innerHTML = htmlEncode(this.DefaultValue1);
                            cell = row.insertCell(-1); cell.innerHTML = htmlEncode(this.DefaultValue2);
                        }
                    });

                    var dvTable = document.getElementById(""configdataGrid"");
                    dvTable.appendChild(table);
                    $(""#div_tab_2 div[class='panel']"").prop(""class"", ""panel w3-show"");
                } else {
                    $(""#configdataGrid"").append(`<div class=""watermark"">No configuration detail found</div>`);
                }
            },
            error: function (data) { },
            complete: function () { }
        });// end ajax

    }
    //#endregion

    //#region save lane configuration detail--
    function SaveLaneConfigurationDtl() {
        saveparametersString = """";
        va");
            // Only detail rows carry header_row_ as a class; header rows carry it as their id, so
            // each matched row becomes one record. The plaza id comes from the first tblFindPlaza_
            // table, e.g. "tblFindPlaza_7".split("_")[1] is "7". IsDataUpdate starts from the
            // textboxes' class, which DataUpdateState moves from "0" to 1. Once it reaches 1
            // (loose compare) it stays; otherwise the tempstatus of a clicked radio or checkbox
            // can raise it. jQuery returns multi-selector matches in document order, so controls
            // follows the column order of the row.
            WriteLiteral(@"r configDetails = [];
        var statusID = $(""#txtStatus2"").val();
        var allCheckbox = $('#configdataGrid .radio, #configdataGrid .checkbox');
        var findAllRows = $('#configdataGrid table tr[class^=""header_row_""]');
        var operationType = 0;
        var findPlazaId = $('table[class^=tblFindPlaza_]').attr('class').split('_')[1];
        $(findAllRows).each(function (e) {
            var findControlName;
            var controls = $(""#"" + this.id + "" input[type=text], #"" + this.id + "" input[type=password] , #"" + this.id + "" input[type=radio] , #"" + this.id + "" input[type=checkbox]"");
            var findUpdateRow = $(""#"" + this.id + "" input[type=text], #"" + this.id + "" input[type=password]"");
            var findclassValue = 0;
            $.each(findUpdateRow, function () {
                if (findclassValue != 1) {
                    findclassValue = this.className;
                }
            });
            var findUpdateRadio = $(""#"" + this.id + "" input[type=radio] , #"" + this.id + "" input[type=checkbox]"");
            $.each(findUpdateRadio, function () {
                if (this.getAttribute(""tempstatus"") == ""0"" || this.getAttribute(""tempstatus"") == ""1"") {
            ");
            // Inputs without a tempstatus attribute, such as isdefault, are skipped here. A row
            // with 4 inputs has no credentials, so isdefault is controls[3]. The ids are always
            // read from controls[1], the Default1 textbox. Each record is a single-quoted string,
            // and the array of these strings is what gets JSON-stringified.
            WriteLiteral(@"        if (findclassValue != 1) {
                        findclassValue = this.getAttribute(""tempstatus"");
                        findControlName = this.type;
                    }
                }

            });
            if (controls.length == 4) { var active = (controls[0].checked == true) ? 1 : 0; var isdefault = (controls[3].checked == true) ? 1 : 0; configDetails.push(""{'PlazaID':"" + findPlazaId + "",'TollLaneID':'"" + controls[1].id.split(""_"")[2] + ""','LaneConfigID':"" + controls[1].id.split(""_"")[3] + "",'ID':'"" + controls[1].id.split(""_"")[4] + ""','Description':'"" + controls[1].id.split(""_"")[7] + ""','DefaultValue1':'"" + controls[1].value + ""','DefaultValue2':'"" + controls[2].value + ""','ConfigType':'"" + controls[1].id.split(""_"")[6] + ""','Active':'"" + active + ""','IsDefault':'"" + isdefault + ""', 'IsDataUpdate':'"" + findclassValue + ""', 'ControlName':'"" + findControlName + ""' }""); }
            else if (controls.length > 4) { var active = (controls[0].checked == true) ? 1 : 0; var isdefaul");
            // With more than 4 inputs, controls[3] and [4] are UserID and Password, and isdefault
            // is controls[5]. saveparametersString walks the rows of tables whose id ends in _3
            // (HTypeID 3). For each row it appends the trimmed Default1 and Default2 values plus 1
            // or 0 for the selector.
            WriteLiteral(@"t = (controls[5].checked == true) ? 1 : 0; configDetails.push(""{'PlazaID':"" + findPlazaId + "",'TollLaneID':'"" + controls[1].id.split(""_"")[2] + ""','LaneConfigID':"" + controls[1].id.split(""_"")[3] + "",'ID':'"" + controls[1].id.split(""_"")[4] + ""','Description':'"" + controls[1].id.split(""_"")[7] + ""','DefaultValue1':'"" + controls[1].value + ""','DefaultValue2':'"" + controls[2].value + ""','UserID':'"" + controls[3].value + ""','Password':'"" + controls[4].value + ""','ConfigType':'"" + controls[1].id.split(""_"")[6] + ""', 'Active':'"" + active + ""','IsDefault':'"" + isdefault + ""','IsDataUpdate':'"" + findclassValue + ""', 'ControlName':'"" + findControlName + ""' }""); }
            // debugger;
        });

        $(""table[id$=_3] tr"").each(function () {
            var checkvalue = ($(this).find(""input"")[0].checked == true) ? 1 : 0;
            saveparametersString += ($.trim($(this).find(""input"")[1].value) + $.trim($(this).find(""input"")[2].value) + checkvalue);
        });
        if (statusID == 0) {
  ");
            // A txtStatus2 value of "0" means no lane was loaded, so nothing is sent.
            // operationType 5 applies the save to all remaining lanes and 0 to this lane only.
            // Type 6 applies this hardware plus all lane parameters. The endpoint and payload are
            // the same each time; only this value differs. In mode 1 the user is always asked.
            WriteLiteral(@"          Message(""Select lane for configure."", """", 2000);
        } else {
            //--application save mode.
            // operationtype:: 5= configure all lane.  0=configure single lane. 6 =single hardware and all lane parameters.
            if (operationMode == 1) {
                confirmDialog(""Do you want to Configure remaining lanes with these hardware and  lane parameters?"", (ans) => {
                    if (ans) { operationType = 5; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
                    else { operationType = 0; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
                });
            }
            //--application edit mode.
            else if (operationMode == 2) {
                if (getParametersString != """") {
                    if (getParametersStri");
            // In mode 2 the user is asked only when the lane parameter string differs from the one
            // loaded. Otherwise the save goes out with operationType 0.
            WriteLiteral(@"ng != saveparametersString) {
                        confirmDialog(""Do you want to apply these parameters with all lane parameters?"", (ans) => {
                            if (ans) { operationType = 6; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
                            else { operationType = 0; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
                        });
                    } else { operationType = 0; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
                } else { operationType = 0; SaveUpdateData(JSON.stringify(configDetails), operationType, ""/Configuration/LaneConfig/SaveConfigDetails"", false, false, false, false); }
            }
        }

    }
    //#endregion

    function ShowHideUser(id) {
        var x = document.getElementById(id);
        var isExpandId = document.getElementById(id + '_1');
        if (x.className.indexOf("" w3-show"") == -");
            // The " w3-show" class is added and removed together with its leading space. The
            // W3.CSS w3-show class overrides the .panel display:none. The header handler is
            // delegated on document, so it also reaches tables appended later. split("_")[1] of
            // chk_<Description>_<LaneConfigID> gives the panel id, so a collapsed group expands
            // when checked.
            WriteLiteral(@"1) { x.className += "" w3-show""; isExpandId.className = ""fa fa-minus-square-o""; }
        else { x.className = x.className.replace("" w3-show"", """"); isExpandId.className = ""fa fa-plus-square-o""; }
    }

    $(document).ready(function () {
        //      $("".loader"").hide();
        $("".btnSaveConfigDetail"").on(""click"", function () {
            SaveLaneConfigurationDtl();
        });

        // click on header chkbox.
        $(document).on('click', 'table[class^=tblFindPlaza_] input[type=checkbox]', function () {
            var nid = (this.parentElement.parentNode).id;
            if (this.checked == true) {
                if ($(""i[id^='"" + (this.id).split(""_"")[1] + ""']"")[0].classList.value == ""fa fa-plus-square-o"") { ShowHideUser((this.id).split(""_"")[1]); $(""i[id^='"" + (this.id).split(""_"")[1] + ""']"")[0].classList.value = ""fa fa-minus-square-o""; }
            }
            var trrow = $(""tr[class='"" + nid + ""']"");
      ");
            // The group's detail rows are found by a class equal to the header row id. Checking
            // the header selects only the first row's selector. Unchecking clears every selector
            // in the group and re-checks the first isdefault input, so the group keeps a default.
            WriteLiteral(@"      for (var row = 0; row < trrow.length; row++) {
                var controls = $(""#"" + trrow[row].id + "" input[type=text], #"" + trrow[row].id + "" input[type=password], #"" + trrow[row].id + "" input[type=radio][class=radio] ,#"" + trrow[row].id + "" input[type=checkbox][class=radio]"");
                for (var i = 0; i < controls.length; i++) {
                    if (this.checked) {
                        var controls2 = $(""#"" + trrow[0].id + "" input[type=radio] ,#"" + trrow[0].id + "" input[type=checkbox]""); controls2[0].checked = true;
                    }
                    else {
                        $(""#"" + trrow[row].id + "" input[type=radio] ,#"" + trrow[row].id + "" input[type=checkbox]"").attr(""checked"", false);
                        var chkbox = $(""input[name^='isdefault_"" + trrow[row].className.split(""_"")[2] + ""_"" + trrow[row].className.split(""_"")[3] + ""']"");
                        if (chkbox.length > 0) { chkbox[0].checked = (true); }
                    }
             ");
            // After either branch, every isdefault checkbox of the group is checked again;
            // isdefault radios are left to the loop above. The .radio handler below ticks the
            // group's header checkbox (chk_ + name) on every click. It then acts on the clicked
            // row only.
            WriteLiteral(@"   }
            }
            $(""input[name^='isdefault_"" + trrow[0].className.split(""_"")[2] + ""_"" + trrow[0].className.split(""_"")[3] + ""']"").each(function () {
                if (this.type == ""checkbox"") { this.checked = true; }
            });
        });
        // click on detail radio button or checkbox
        $(document).on('click', '.radio', function () {
            $(""#chk_"" + this.name).prop(""checked"", true);
            var parentTable = (this.parentElement.parentNode.parentElement.parentElement).id;
            var controls = $(""#"" + parentTable + "" input[type=text] ,"" + ""#"" + parentTable + "" input[type=password] ,"" + ""#"" + parentTable + "" input[type=radio][class=radioisdefault]"");
            for (var i = 0; i < controls.length; i++) {
                // controls[i].disabled = (true);
            }
            var nid = (this.parentElement.parentNode).id;
            controls = $(""#"" + nid + "" input[type=text],"" + ""#"" + nid + "" input[type=password], "" + ""#"" + nid + "" input[class*='radioisdefault']"");
        ");
            // In the clicked row, every control except checkboxes is enabled and follows the
            // clicked state, and focus moves to the first one. The group's first isdefault_
            // checkbox is then re-checked. The show/hide icons swap the nearby input between
            // password and text type and toggle which icon is visible.
            WriteLiteral(@"    for (var i = 0; i < controls.length; i++) {
                if (controls[i].type != ""checkbox"") {
                    controls[i].disabled = (false); controls[i].checked = (this.checked); controls[0].focus();
                } else {
                    //controls[i].checked = (true);
                }
            }
            var chkbox = $(""input[type=checkbox][name="" + this.name + ""]"");// header checkbox
            $(chkbox).each(function () {
                if (chkbox.type != ""checkbox"") {
                    $(""#chk_"" + this.name)[0].checked = this.checked; if (this.checked == true) { return false; }
                }
            });
            var chkbox = $(""input[type=checkbox][name^='isdefault_"" + this.name + ""']"");
            if (chkbox.length > 0) { chkbox[0].checked = (true); }
        });
        // - show hide the password.
        $("".show-password, .hide-password"").on(""click"", function () {
            var passwordId = $(this).parents.find('input').attr('id');
            if ($(this).hasClass('show-password')) {
                $(""#"" + passwordId).attr(""type"", ""t");
            // These two functions feed IsDataUpdate. DataUpdateState marks an edited textbox with
            // class 1. DataUpdateRadio marks a clicked radio or checkbox with tempstatus "1". For
            // a radio, the whole group is first reset to "0", so only the latest choice counts as
            // changed. HTML attribute names are case-insensitive, so tempStatus and tempstatus are
            // the same attribute.
            WriteLiteral(@"ext""); $(this).parent().find("".show-password"").hide(); $(this).parent().find("".hide-password"").show();
            } else {
                $(""#"" + passwordId).attr(""type"", ""password""); $(this).parent().find("".hide-password"").hide(); $(this).parent().find("".show-password"").show();
            }
        });
    });
    $(document).ready(function () {
        $(""input[type='text']"").on('change', function (event) {
            // alert(""The text has been changed."");
        });
    });

    function DataUpdateState(controlID, event) {
        if (event.className == ""0"") { event.className = 1; }
    }
    function DataUpdateRadio(controlID, event) {
        if (event.type == ""radio"") {
            $(""input[name='"" + event.name + ""']"").each(function () { this.setAttribute(""tempstatus"", ""0""); });
        }
        if (event.getAttribute(""tempStatus"") == ""0"") { event.setAttribute(""tempStatus"", ""1""); }
    }
</script>");
        }
        #pragma warning restore 1998
    }
}
