/*
 * Renders the Spare Status Report page by writing its markup, styles and client script into the
 * response in source order. The script fills the filter form's multi-select lists, checks the
 * inputs, and then either exports or shows the report. The page writes the session's ProjectID and
 * ProjectTypeID, and the view's PlazaID, into the script as literals. The browser then sends them
 * back inside the parameter list that GetParam builds. The Excel path posts that list to
 * /Reporting/ReportViewer/GeneratedExcel, turns the returned JSON table into an HTML table and
 * downloads it as an .xls file.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Http;
    using Newtonsoft.Json;
    using System.Data;
    /// <summary>
    /// The checksum attribute ties this class to the view path and records a SHA1 hash of that
    /// view's source, which the framework can compare to tell whether the source has changed. The
    /// class derives from RazorPage&lt;dynamic&gt;, so the page has no typed model. It reads only
    /// Context.Session and ViewData from its base.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"5d0be12d1fedff314b5a41333b49ad3e5729524a", @"/Areas/Reporting/Views/ExcelExportReport/SpareStatusReport.cshtml")]
    public class Areas_Reporting_Views_ExcelExportReport_SpareStatusReport : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// The method contains no await, which is why the async-without-await warning is turned off
        /// around it. Every Write and WriteLiteral call appends to the same output buffer, so the
        /// call order is the order of the final HTML.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // This is an HTML comment, so the browser does not render it, but it still appears in
            // the page source sent to the client.
            WriteLiteral("<!------------------------------------------------------------------------------------------------\r\n      Company                           : Contoso Tolling Services\r\n      Page Name     \t\t\t        : Transaction\r\n      Description           \t        : Spare Status Report.\r\n      Created By\t\t\t\t\t    : John Carter\r\n      Date                              : 17-01-2022\r\n ------------------------------------------------------------------------------------------------>\r\n\r\n\r\n");
            // Setting Layout makes the framework render this page's whole output as the body of
            // the shared layout once ExecuteAsync returns. The ~ resolves the path from the
            // application root.
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n");
            // On document ready the script binds three multi-selects (lanes, hardware items,
            // users) and wires the buttons. Generate runs IsValidControl first. Only the radio
            // value "csv" goes to GeneratedExcel; "pdf" and "view" both go to SpareStatusReport,
            // so they share one client path. Reset rewrites the label spans of the first two
            // multi-select buttons to "All", because a form reset only restores form fields and
            // not these spans. Ticking chkRealTime fills both time boxes with HH:mm: hour 9 gives
            // ('0'+9).slice(-2) = "09", and hour 14 gives '014'.slice(-2) = "14".
            WriteLiteral(@"<style type=""text/css"">


    .carousel__cell label {
        text-align: left;
    }

    .ms-options-wrap > .ms-options > ul input[type=""checkbox""] {
        left: 0px;
    }

    tr.hide_all {
        border-style: hidden;
    }
</style>


<script type=""text/javascript"">
    $(document).ready(function () {
        $('#divDataContainter').css(""display"", ""none"");
        
        BindDDL(""ddlLaneName"", ""laneconfiguration"", 2, false, false, true);
        BindDDL(""ddlItemName"", ""hardwares"", 0, false, false, true);
        BindDDL(""ddlDeployedBy"", ""user"", 0, true, ""0"", true);

        $(""#btnGenerateReport"").on(""click"", function () {
            if (IsValidControl() == true) {
                var download = $('input[name=report]:checked', '.download_report');
                if (download.val() == ""csv"") {
                    GeneratedExcel('SpareStatusReport');
                }
                else {

                    SpareStatusReport();
                }
            }
        });
        GetCurrentSystemDate();
        GetCurrentPageName(3);
        $(""#btnCancelForm"").on(""click"", function () {
            document.querySelector(""#ms-list-1 > button > span"").textContent = ""All"";
            document.querySelector(""#ms-list-2 > button > span"").textContent = ""All"";
        });


        $(""#ddlType"").on(""change"", function () {
            var id = $(""#ddlType"").val();
            if (id == 'Software') {

            }

        });

        $('#chkRealTime').click(function () {
            if (this.checked == true) {
                var today = new Date();
                document.getElementById(""txtStartTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                document.getElementById(""txtEndTimeTrans"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
                $('#divFromTime').css(""display"", ""block"");
                $('#divToTime').css(""display"", ""block"");

            }
            else {
                $('#divFromTime').css(""display"", ""none"");
                $('#divToTime').css(""display"", ""none"");
            }
        });

        $(""#txtModel"").keypress(function (event) {
            ValidateSplChar(""txtModel"", ""Special characters not allowed"", event);
        });

    });

</script>

<div class=""q-container"">
    <div id=""divMessage"" class=""alert"">
        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
        <label id=""lblMessage"" />
    </div>
    <div class=""heading"">
        <div class=""w3-row"">
            <div class=""w3-col s4"">
                <div id=""heading""><strong>Report</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>

            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
                <span><a href=""/Reporting/ExcelExportReport/SpareStatusReport"">< Back</a></span>
                <span id=""btnExportData"" onclick=""GeneratedExcel('SpareStatusReport');"" title=""Export data"">  Export <i class=""fa fa-file-excel-o""></i> </span>
            </div>
            <div class=""w3-col s8 w3-right-align"" hidden id=""btnBack"">
            </div>
        </div>
    </div>

    <div class=""carousel"">
        <div class=""carousel__cell"">

            <!--------FILTER OPTIONS AREA-------------------------------------------------->
            <form method=""post""");
            // With zero attribute values, this Begin/End pair writes the prefix and then the
            // suffix. The browser receives a literal asp-controller="" attribute as plain text.
            // The numbers are offsets into the view source.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 4104, "\"", 4121, 0);
            EndWriteAttribute();
            // The encoding type only matters on a real submit. Both form buttons are type reset or
            // button, so this form is never posted; the data goes out through script instead.
            WriteLiteral(" enctype=\"multipart/form-data\"");
            // As with asp-controller, this writes an empty asp-action="" attribute as literal
            // text, so the form carries no action value of its own.
            BeginWriteAttribute("asp-action", " asp-action=\"", 4152, "\"", 4165, 0);
            EndWriteAttribute();
            // The Item Name and Location selects share the name "basic[]" with the Engineer
            // select. The script always finds them by id, so the shared name does not mix up their
            // values.
            WriteLiteral(@" id=""frmValidateTransaction"">
                <div class=""w3-container"">
                    <br />
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Item Name</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlItemName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Location</label>
        ");
            // Location is a multi-select. GetParam sends its selected ids as one comma-separated
            // string under LaneID, or "0" when nothing is chosen.
            WriteLiteral(@"                        </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlLaneName"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option>-Select-</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Engineer </label>
                                    <span class=""editIcon  fafa-edit""></span>
                                </div>
                                <div class=""w3-col s7"">
                                    <select id=""ddlDeployedBy"" name=""basic[]"" multiple=""multiple"" class=""col active"">
                                        <option value=""0"">-SELECT-</option>
      ");
            // The Item Details select is single-choice, with values 0 to 3. GetParam sends the
            // value as the int32 Itemdetail parameter and the option text as ItemType, which
            // appears in the export's filter row.
            WriteLiteral(@"                              </select>

                                </div>
                            </div>
                        </div>
                    </div>
                    <br />
                    <div class=""w3-row"">
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Item Details</label>
                                </div>
                                <div class=""w3-col s5"">
                                    <select id=""ddlItemdetail"" style=""width:192px;"">
                                        <option value=""0"">All</option>
                                        <option value=""1"">Received</option>
                                        <option value=""2"">Issued</option>
                                        <option value=""3"">Opening</option>
                                    </select>
                        ");
            // Model is free text, and its keypress handler rejects special characters. The Excel
            // radio (value csv) is checked by default, so Generate exports unless the user picks
            // PDF or View.
            WriteLiteral(@"        </div>
                            </div>
                        </div>
                        <div class=""w3-col s4"">
                            <div class=""w3-row"">
                                <div class=""w3-col s4"">
                                    <label>Model</label>
                                </div>
                                <div class=""w3-col s7"">
                                    <input type=""text"" id=""txtModel"" style=""width:208px"" />
                                </div>
                            </div>
                        </div>
                    </div>
                    <br />
                    <div class=""w3-col s5 w3-right"">
                        <div class=""download_report"">
                            <div class=""download_report"" style=""margin-top:-0px"">
                                Download
                                <input type=""radio"" name=""report"" value=""csv"" checked=""checked"" />Excel
                                <");
            // Generate is type button, so clicking it runs only the click handler and never
            // submits the form. divReportContainer in the second carousel cell is the element a
            // shown report can fill.
            WriteLiteral(@"input type=""radio"" name=""report"" value=""pdf"" />PDF
                            </div>
                            <input type=""radio"" name=""report"" value=""view"" />View
                        </div>
                        <button type=""reset"" id=""btnCancelForm"" title=""Reset form""><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnGenerateReport"" title=""Generate""><i class=""fa fa-search""></i>Generate >></button>
                    </div>

                </div>
            </form>
        </div>
        <div class=""carousel__cell"">
            <div id=""divReportContainer""></div>

        </div>
    </div>
</div>


<script>
    function GetCurrentSystemDate() {
        var today = new Date();
       // document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
       // document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('");
            // The reset handler wraps the call in setTimeout so it runs after the browser has
            // applied the reset; values set earlier would be overwritten. Each carousel cell is
            // sized to the window height minus 150, so a 900px window gives 750px cells, and the
            // transition animates height changes over one second.
            WriteLiteral(@"0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
    }
    $('form').on('reset', function (e) { setTimeout(function () { GetCurrentSystemDate(); }) });
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });

    // carousel
    var windHeight = $(window).height();
    $("".carousel__cell"").css({ ""height"": windHeight - 150 + ""px"", ""transition"": ""height 1s ease-in-out"" });
    var carousel = document.querySelector('.carousel');
    var cells = carousel.querySelectorAll('.carousel__cell');
    var cellCount = 3; // cellCount set from cells-range input value
    var selectedIndex = 0;
    var cellWidth = carousel.offsetWidth;
    var cellHeight = carousel.offsetHeight;
    var isHorizontal = true;
    var rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    var radius, theta;

    function rotateCarousel() {
        rotateFn = isHorizontal ? 'rotateY' : 'rotateX';
    ");
            // rotateCarousel turns the whole carousel by minus theta times selectedIndex. With
            // cellCount 3, theta is 120, and selectedIndex 0 gives 0deg, so the first cell faces
            // the viewer. .tran-count-details is visible only past the first cell. changeCarousel
            // can be called before its declaration because function declarations are hoisted.
            // radius is round((size/2)/tan(PI/cellCount)); a 1200px-wide carousel gives 600/1.732
            // = 346.4, rounded to 346.
            WriteLiteral(@"    var angle = theta * selectedIndex * -1;
        carousel.style.transform = 'translateZ(' + -radius + 'px) ' +
            rotateFn + '(' + angle + 'deg)';
        $('.tran-count-details').css(""visibility"", (selectedIndex > 0 ? ""visible"" : ""hidden""));
    }

    changeCarousel();

    function changeCarousel() {
        //cellCount = cellsRange.value;
        theta = 360 / cellCount;
        var cellSize = isHorizontal ? cellWidth : cellHeight;
        radius = Math.round((cellSize / 2) / Math.tan(Math.PI / cellCount));
        for (var i = 0; i < cells.length; i++) {
            var cell = cells[i];
            if (i < cellCount) {
                // visible cell
                cell.style.opacity = 1;
                var cellAngle = theta * i;
                cell.style.transform = rotateFn + '(' + cellAngle + 'deg) translateZ(' + radius + 'px)';
            } else {
                // hidden cell
                cell.style.opacity = 0;
                cell.style.transform = 'none'");
            // Each cell with an index below cellCount is turned to theta times its index and
            // pushed out by radius, so cell 0 sits at 0deg and cell 1 at 120deg. Any further cells
            // are hidden. In IsValidControl every check is guarded by status == true, so the first
            // failure stops the rest and only one message shows. The date checks run only when
            // both date inputs exist on the page.
            WriteLiteral(@";
            }
        }

        rotateCarousel();
    }


    //Function for client side validation
    function IsValidControl() {
        var status = true;
        if ($(""#txtFromDate"").length > 0 && $(""#txtToDate"").length > 0) {
        if (status == true) status = RequiredValue(""txtFromDate"", ""Start date time required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""End date time required"");
        if (status == true) status = DateVerification(""txtFromDate"", ""From date should not be greater than current date"");
        if (status == true) status = DateVerification(""txtToDate"", ""To date should not be greater than current date"");
        if (status == true) status = DateCompare(""txtFromDate"", ""txtToDate"", ""To date should not be less than from date"");
		if (status == true) status = DateCompareValidate(""txtFromDate"", ""txtToDate"");
        }
        var isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            if (status == true) status = RequiredValue(""txtStartTimeTrans"", ""From time required"");
            if (st");
            // The time checks apply only in real-time mode. The page-level variables below keep
            // the last values GetParam read. GeneratedExcel's success handler uses them for the
            // header, so they match the request only because GetParam runs at the start of that
            // same call. SpareStatusReport passes the heading text as the report title.
            WriteLiteral(@"atus == true) status = RequiredValue(""txtEndTimeTrans"", ""To time required"");
            if (status == true) status = CompareDateTimeValidate(""txtFromDate"", ""txtStartTimeTrans"", ""txtToDate"", ""txtEndTimeTrans"", 0);
        }
        return status;
    }


   //Function for search button click after filter on UI
    var fromDate;
    var toDate;
    var Item;
    var Lane;
    var isRealTime
    var DeployedName;
    var ItemType;
    var model;
    var parameter = [];
    function SpareStatusReport() {
        parameter = GetParam();
        GenerateReport('SpareStatusReport', parameter, $(""#heading"").text());

    }



    function GetParam() {
          parameter = []
        var ProjectID = ");
                   // The session's ProjectID is written straight into the script as a bare numeric
                   // literal.
                   Write(Context.Session.GetInt32("ProjectID"));
            // GetComboItems returns a comma list, and /,\s*$/ strips a trailing comma and any
            // spaces after it, so "3,7, " becomes "3,7". An empty result becomes "0" for id lists
            // and "All" for display text. In real-time mode ":00" seconds is added, so time
            // "09:05" gives "<date> 09:05:00".
            WriteLiteral(@";
        fromDate = $(""#txtFromDate"").val();
        toDate = $(""#txtToDate"").val();

        var ItemName = GetComboItems(""ddlItemName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlItemName"").replace(/,\s*$/, """");
        Item = GetComboItemsText(""ddlItemName"").replace(/,\s*$/, """") == """" ? ""All"" : GetComboItemsText(""ddlItemName"").replace(/,\s*$/, """");
        Lane = GetComboItems(""ddlLaneName"").replace(/,\s*$/, """") == """" ? ""0"" : GetComboItems(""ddlLaneName"").replace(/,\s*$/, """");
        var fromTime = $(""#txtStartTimeTrans"").val();
        var ToTime = $(""#txtEndTimeTrans"").val();
        isRealTime = $('#chkRealTime').prop('checked');
        if (isRealTime == true) {
            fromDate = $(""#txtFromDate"").val() + "" "" + fromTime + "":00"";
            toDate = $(""#txtToDate"").val() + "" "" + ToTime + "":00"";
        }
        else {
            fromDate = $(""#txtFromDate"").val();
            toDate = $(""#txtToDate"").val();
        }
        var DeployedBy = GetComboItems(""ddlDeploye");
            // Engineer ids and names follow the same empty-means-"0" and empty-means-"All" rule.
            // An empty Model box is sent as the string '0', not as an empty value.
            WriteLiteral("dBy\").replace(/,\\s*$/, \"\") == \"\" ? \"0\" : GetComboItems(\"ddlDeployedBy\").replace(/,\\s*$/, \"\");\r\n        DeployedName = GetComboItemsText(\"ddlDeployedBy\").replace(/,\\s*$/, \"\") == \"\" ? \"All\" : GetComboItemsText(\"ddlDeployedBy\").replace(/,\\s*$/, \"\");\r\n        var Itemdetail = $(\"#ddlItemdetail\").val();\r\n        ItemType = $(\"#ddlItemdetail :selected\").text();\r\n        model = $(\"#txtModel\").val() == \"\" ? \'0\' : $(\"#txtModel\").val();\r\n\r\n        parameter.push({ Param: \"PLAZAID\", Value: ");
                                      // PlazaID from ViewData is written unquoted, so it reaches
                                      // the script as a number in the first parameter entry.
                                      Write(ViewData["PlazaID"]);
            // The first entries carry the filter values the server uses: comma-separated id lists
            // go as strings, and single codes go as int32. Each DbType string tells the server how
            // to type that value.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: ProjectID, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ItemName\", Value: ItemName, DbType: \"string\" });\r\n        parameter.push({ Param: \"LaneID\", Value: Lane, DbType: \"string\" });     \r\n        parameter.push({ Param: \"AddedBy\", Value: DeployedBy, DbType: \"string\" });\r\n        parameter.push({ Param: \"Itemdetail\", Value: Itemdetail, DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
                                                   // This session value is written as a bare number,
                                                   // or null when the session has none, so the entry
                                                   // always has a value.
                                                   Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The last four entries carry display text (item names, engineer names, item-details
            // label and model). GeneratedExcel builds a fresh parameter list and posts it
            // form-encoded. jQuery's default serialization sends the objects as spParam[0][Param],
            // spParam[0][Value] and so on. beforeSend dims the page and blocks pointer events
            // until complete or error restores them.
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"Item\", Value: Item, DbType: \"string\" });\r\n        parameter.push({ Param: \"Deployed\", Value: DeployedName, DbType: \"string\" });\r\n        parameter.push({ Param: \"ItemType\", Value: ItemType, DbType: \"string\" });\r\n        parameter.push({ Param: \"Model\", Value: model, DbType: \"string\" });\r\n        return parameter;\r\n    }\r\n\r\n\r\n\r\n    function GeneratedExcel(reportName, asyncronous = true) {\r\n        parameter = GetParam();\r\n        $.ajax({\r\n            type: \'POST\',\r\n            url: \"/Reporting/ReportViewer/GeneratedExcel\",\r\n            contentType: \"application/x-www-form-urlencoded; charset=utf-8\",\r\n            data: ({ \'reportName\': reportName, \'spParam\': parameter }),\r\n            async: asyncronous,\r\n            beforeSend: function () { $(\".loader\").show(); $(\"#btnExportData\").css({ \"pointer-events\": \"none\" }); $(\"body\").css(\"opacity\", \"0.8\"); $(\"body\").css(\"pointerEvents\", \"none\"); $(\".loader\").css(\"opacity\", \"1\");},\r\n            success: function (");
            // The response arrives as a JSON string, and the code uses data.Table, an array of row
            // objects. Only a non-empty Table builds a file; otherwise the user sees "No record
            // found". lnameName uses loose equality: when Lane is the string "0", "0" == 0 is
            // true, so the header says "All". Otherwise it shows the raw id list. The header reads
            // the first entry of GetPlazaDetailForReport for the plaza name, address and phone
            // number.
            WriteLiteral(@"Result) {
                var data = JSON.parse(Result);
                if (data.Table.length > 0) {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    var table1 = data.Table;
                    var plazaDetail = GetPlazaDetailForReport();
                    var lnameName = Lane == 0 ? ""All"" : Lane;
                    var path = window.location.origin;
                    var result = `<style type=""text/css""> table  {border-collapsed:collapsed!important; border:1px solid  #555;}
                             td, th{ border:1px solid #555;border-collapsed:collapsed;}
                            </style>`;
                    //header
                    result += `<table><tr><td colspan='2' style='height:80px;width:420px;'><img src='` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg' alt='' '/></td><td style='text-align:center;'><b>` + plazaDetail[0].PlazaName + `</b> </br> ` + plazaDetail[0].PlazaAddress + `</br> ` + plaza");
            // The next rows hold the heading with the printer name and print time, then one
            // summary row of the chosen filters, taken from the page-level variables GetParam set.
            // Column headers come from a for-in over the first row's keys, so their order follows
            // that object's property order.
            WriteLiteral("Detail[0].PhoneNo + ` </td><td colspan=\'2\' style=\'height:80px;width:420px;\'><img src=\'` + path + `/Upload/Company/DRAVANIX_Company%20logo.jpg\' alt=\'\'\'/></td></tr>`;\r\n                    result += `<tr><td  colspan=\'1\' style=\'font-size:20px; background-color:#555; color:#fff\'>`+ $(\"#heading\").text() +`</td><td>Printed By: ` + plazaDetail[0].PrintedBy + `</td><td style='text-align:left;'  colspan='1'>   Printed Date & Time: ${SetCurrentDateTimeToControl([\"NoControl\"], 3)}</td > </tr>`;\r\n                    result += `<tr><td >Item Name: ` + Item + `</td><td >Location: ` + lnameName + `</td><td>Engineer: ` + DeployedName + `</td><td>Item Details: ` + ItemType + `</td><td>Model: ` + model + `</td></tr>`;\r\n                   // <td> From Date: ` + getFormattedDate(fromDate, isRealTime == true ? 1 : 0) + `</td><td >To Date: ` + getFormattedDate(toDate, isRealTime == true ? 1 : 0) + `</td>\r\n\r\n                    result += `<tr>`;\r\n                    result += `</tr>`;\r\n\r\n                    for (var key in table1[0]) {\r");
            // Each known key maps to a readable label. A key not matched in this chain gets no
            // header cell.
            WriteLiteral(@"
                        if (key == ""Sr.no."") {
                            result += `<th>S.No.</th>`;
                        }
                        else if (key == ""Date"") {
                            result += `<th>Date</th>`;
                        }
                        else if (key == ""ItemName"") {
                            result += `<th>Item Name</th>`;
                        }
                        else if (key == ""SubEquipItem"") {
                            result += `<th>Sub Equipment Item </th>`;
                        }
                        else if (key == ""Itemmodel"") {
                            result += `<th>Item Model</th>`;
                        }
                        else if (key == ""ItemserialNo"") {
                            result += `<th>Item Serial No.</th>`;
                        }
                        else if (key == ""OpeningQty"") {
                            result += `<th>Item Opening Qty</th>`;
                        }
       ");
            // Matching is exact and case-sensitive, so the labels here depend on the key names the
            // server returns.
            WriteLiteral(@"                 else if (key == ""ItemRecievdQty"") {
                            result += `<th>Item Received Qty</th>`;
                        }
                        else if (key == ""ItemIsuuedQty"") {
                            result += `<th>Item Issued Qty</th>`;
                        }
                        else if (key == ""ItemBalance"") {
                            result += `<th>Item Balance</th>`;
                        }
                        else if (key == ""Received"") {
                            result += `<th>Received By</th>`;
                        }
                        else if (key == ""IssuedBy"") {
                            result += `<th>Issued By</th>`;
                        }
                    }


                    //Data
                    for (var i = 0; i < table1.length; i++) {
                        result += `<tr>`;
                        for (var key in table1[i]) {
                            result += `<td>` + (table1[i][key] == nu");
            // Each data row iterates its keys in the same order as the header loop, and null
            // values become empty cells. In the file date, getMonth is zero-based and so gets +1,
            // and padStart turns 5 into "05". Colons in the time are replaced with dots because
            // colons are not allowed in Windows file names.
            WriteLiteral(@"ll ? '' + `</td>` : table1[i][key] + `</td>`);
                        }
                        result += `</tr>`;
                    }

                    //result += `<tr style='background-color:#FFF; border-top:thin solid #555; border-bottom:thin solid #555; font-weight:bold; font-size:20px; text-align:left'><td  colspan='3' ><b>Total Records: ` + table1.length + `</b></td></tr>`;

                    //footer
                    result += `</table> </div>`;
                    var today = new Date();
                    today = String(today.getDate()).padStart(2, '0') + ""-"" + String(today.getMonth() + 1).padStart(2, '0') + ""-"" + today.getFullYear();
                    let a = document.createElement('a');    // define a as anchor tag.
                    a.href = ""data:application/octet-stream,"" + encodeURIComponent(result);
                    var fileName = $(""#heading"").text() + ' ' + today + ' ' + new Date().toLocaleTimeString().replace(/:/g, '.') + '.xls';
                    a.downl");
            // encodeURIComponent keeps characters such as # and % from breaking the data: URI. The
            // octet-stream type, the download attribute and a programmatic click save the HTML
            // table as a file named <heading> <date> <time>.xls.
            WriteLiteral(@"oad = fileName;
                    a.click();
                }
                else {
                    $("".loader"").hide();
                    $(""#btnExportData"").removeAttr(""style"");
                    Message(""No record found"", ""Alert"");
                }
            },
            complete: function () {
                $(""#btnExportData"").removeAttr(""style"");
                $("".loader"").hide();
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            },
            error: function (data, status, jqXHR) {
                // alert(jqXHR + ""    error"" + data + status);
                $(""body"").css({ ""opacity"": ""1"", ""pointer-events"": ""auto"" });
            }
        });
    }


</script>


");
        }
        #pragma warning restore 1998
        /// <summary>
        /// RazorInject marks properties that the view activator fills from dependency injection
        /// before ExecuteAsync runs. The private setter keeps page code from replacing them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// The URL helper is injected for building links from routes. This page writes its own URLs
        /// as literal strings.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// The view component helper is injected here for invoking view components from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// The JSON helper is injected for serializing values into the page output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper is typed to dynamic to match the page's RazorPage&lt;dynamic&gt; base.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
