#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"744e710b7c7f5dce79bda29c79e93375ff69c78b", @"/Areas/Admin/Views/TollXperTType/Index.cshtml")]
    public class Areas_Admin_Views_TollXperTType_Index : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral("\r\n<style>\r\n    input[type=search] {\r\n        width: 80px; /*background-image: url(\'searchicon.png\');*/ /*background-position: 10px 10px;*/\r\n        background-repeat: no-repeat;\r\n        -webkit-transition: width 0.4s ease-in-out;\r\n        transition: width 0.4s ease-in-out;\r\n    }\r\n\r\n        input[type=search]:focus {\r\n            width: 80%;\r\n        }\r\n\r\n    input[type=checkbox]:hover {\r\n        cursor: pointer;\r\n    }\r\n\r\n    #dataGrid table tr td {\r\n        width: 10%;\r\n    }\r\n\r\n    #dataGrid table input[type=checkbox] {\r\n        transform: scale3d(1.5, 1.3, 1.3);\r\n    }\r\n\r\n    /* #dataGrid table tr:first-child {\r\n        background-color: var(--q-sidebar);\r\n    }*/\r\n\r\n    table {\r\n        border: none !important;\r\n        margin-top: 10px;\r\n        width: 100%;\r\n        border-collapse: collapse;\r\n        border-left: none;\r\n        border-right: none;\r\n        background-color: transparent;\r\n        color: #FFF;\r\n        text-align: left;\r\n    }\r\n\r\n        table tr:hover {\r\n            /*backgrou" +
                @"nd-color: gray;*/
            cursor: pointer;
        }

        table tr th {
            margin-bottom: 5px;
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
        transition: 0.4s;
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

    #dataGrid table input[type=file] {
        width: 159px;
        height: 39px;
    }

    #dataGrid table button {
        min-width: 20px;
        height: 25px;
        border-radius: 5px;
        background-color: #87b331;
    }

    #uploadImg {
        opacity: 0;
        position: absolute;
        z-index: -1;
    }
</style>


<div class=""q-container"">
    <div id=""viewGridData"">
        <div class=""heading"">
            <div class=""w3-row"">
                <div class=""w3-col s4 w3-animate-zoom"">
                    <div id=""heading""><strong>System Config L" +
                "ist</strong></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <div id=\"dataGrid\" class=\"w3-text-white\" style=\"max-height:400px;overflow-y:scroll; overflow-x: hidden;\">\r\n            <table style=\"width:100%;position:sticky;top:0px;\">\r\n                <tr style=\"background-color:#2a3139; height:30px; border-radius:5px;\">\r\n                    <!--Top level heading row-->\r\n                    <td style=\"width:25%\"> </td>                    \r\n                    <td style=\"width:10%; padding-left:122px;\"><span></span>Is Editable</td>                    \r\n                    <td style=\"width:10%; padding-left:61px;\"><span></span>Add New</td>\r\n                </tr>\r\n            </table>\r\n        </div>\r\n    </div>\r\n\r\n    <div id=\"id01\" class=\"w3-modal\">\r\n        <div class=\"w3-modal-content w3-animate-zoom w3-card-4\" style=\"width:500px; border-radius:10px; background-color:#c2c9d2;\">\r\n   " +
                "         <div class=\"w3-button w3-display-topright\" style=\"width:450px; min-height:250px; border-radius:10px;\">\r\n                <div style=\"float:right; color:black; font-size:20px;\" onclick=\"RefreshPopUp()\" title=\"Close\"> &times; </div>\r\n                ");
           Write(Html.Partial("CreateType"));
            WriteLiteral(@"
            </div>
        </div>
    </div>

    <div id=""id02"" class=""w3-modal"">
        <div class=""w3-modal-content w3-animate-zoom w3-card-4"" style=""width:500px; border-radius:10px; background-color:#c2c9d2;"">
            <div class=""w3-button w3-display-topright"" style=""width:450px; min-height:250px; border-radius:10px;"">
                <div style=""float:right; color:black; font-size:20px;"" onclick=""RefreshPopUp2()"" title=""Close""> &times; </div>
                ");
           Write(Html.Partial("CreateTableType"));
            WriteLiteral(@"
            </div>
        </div>
    </div>

</div>

<script type=""text/javascript"">

    $(document).ready(function () {
        GetPageData();     
    });

    function EncodeHtml(value) {
        return String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

    function EncodeJsArg(value) {
        return EncodeHtml(String(value).replace(/\\/g, '\\\\').replace(/'/g, ""\\'"").replace(/\r/g, '\\r').replace(/\n/g, '\\n'));
    }

    function GetPageData() {
        $.ajax({
            type: 'POST',
            url: ""/Admin/TollXperTType/GetTypeDetails"",
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            async: false,
            beforeSend: function () { $(""#loader"").show(); },
            success: function (getAllData) { // getAllData :: all modules and its detail.

                for (var i = 0; i < 1; i++) {
                    for (var data = 0; data < getAllData.Module.length; data++) { // for first dimension
                        var setClass = getAllData.Module[data].ModuleName;
                        $(""#dataGrid"").append(`<span style=""background-color:none;"">
            <table style=""width:100%"">
                <!----------------Module lavel heading-----------------" +
                @"-------------------->
                <tr style=""background-color:#2a3139;"" id=""header_`+ EncodeHtml(getAllData.Module[data].ModuleName) + `"">
                   <td style=""width:25%""> <span  class=""accordion"" onclick=""ShowHideUser('` + EncodeJsArg(getAllData.Module[data].ModuleName) + `')"" ><i class=""fa fa-plus-square-o"" id=""` + EncodeHtml(getAllData.Module[data].ModuleName) + `_1""></i> ` + EncodeHtml(getAllData.Module[data].ModuleName) + `</span></td>
                    <td style=""width:10%; padding-left:336px;""><button id=""btnAdd"" title=""Add new record"" class=""fa fa-plus"" onclick=""GetType('` + getAllData.Module[data].ModuleID + `')"" ></button></td>
                </tr>
            </table>
     </span>
<div class=""panel"" id=""`+ EncodeHtml(getAllData.Module[data].ModuleName) + `""></div>`);
                        var table = document.createElement(""TABLE"");
                        table.id = getAllData.Module[data].ModuleName;
                        var columnCount = getAllData.Module.length;

                        //Add the data rows.
                        var len = getAllData.ConfigType.length;
                       " +
                @" for (var rows = 0; rows < getAllData.ConfigType.length; rows++) { // for second dimension

                            if (getAllData.Module[data].ModuleID == getAllData.ConfigType[rows][""ModuleID""]) {
                                row = table.insertRow(-1);
                                row.style = ""border-bottom:solid #888 0.5px;"";
                                row.id = 'row_' + getAllData.ConfigType[rows][""Description""] + '_' + getAllData.ConfigType[rows][""ModuleID""] + '_' + getAllData.ConfigType[rows][""GroupID""] + '_' + getAllData.ConfigType[rows][""ModuleID""] + '_' + data + '_' + rows;
                                var cell = row.insertCell(-1);
                                cell.style = ""width:25%"";

                                if (getAllData.ConfigType[rows][""IsEditable""] == 0) {
                                    var subItem = '';
                                    var length = getAllData.ConfigTypeDetail.length;
                                    if (length > 0) {
                                        subItem = `<span style=""background-color:none;""> <table id=""` + EncodeHtml(getAllData.ConfigType[rows][""Description""]) + `"" style = ""display:none; width:100%; margin-left:70px;"" >`;
                                      " +
                @"  for (var rowsd = 0; rowsd < length; rowsd++) {
                                            if (getAllData.ConfigType[rows][""TypeID""] == getAllData.ConfigTypeDetail[rowsd][""TypeID""]) {

                                                if (getAllData.ConfigTypeDetail[rowsd][""IsEditable""] == 0) {

                                                    try {
                                                        subItem = subItem + `<tr style=""background-color:transparent; border:1px solid #dddddd47;"" id=""header_` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][""SubTypeName""]) + `"">
                                                <td style=""width:61%""><span class=""accordion""><i class=""fa fa-angle-right w3-tiny"" id=""` + getAllData.ConfigTypeDetail[rowsd][""MTTTID""] + `""></i>  ` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][""SubTypeName""]) + ` </td>
                                                <td style=""width:1" +
                "0%; padding-right:436px;\"><button id=\"` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `\" title=\"Non editable record\" class=\"fa fa-edit\" style=\"background-color:#ff0000e3;\" onclick=\"NonEditableSubType('` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `', '` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td >\r\n                                                </tr>`;\r\n                                                    } catch\r\n                                                    {\r\n                                                    }\r\n                                                }\r\n                                                else {\r\n                                                    subItem = subItem + `<tr style=\"background-color:transparent; border:1px solid #dddddd47;\" id=\"header_` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][\"SubTypeName\"]) + `\">\r\n                                                <td style=\"width:61%\"><span class=\"accordion\"><i class=\"fa fa-angle-right w3-tiny\" id=\"` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `\"></i>  ` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][\"SubTypeName\"]) + ` </td>\r\n                                                <td style=\"width:10%; padding-right:436px;\"><button id=\"` + getAllData.ConfigTypeDetail[r" +
                "owsd][\"MTTTID\"] + `\" title=\"Edit record\" class=\"fa fa-edit\" style=\"background-color:#d0861d;\" onclick=\"EditSubType('` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `', '` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td >\r\n                                                </tr>`;\r\n                                                }\r\n                                            }\r\n                                        }\r\n                                        subItem = subItem + `</table> </span>`;\r\n                                    }\r\n\r\n\r\n                              " +
                "      cell.innerHTML = `<span style=\"background-color:none;\"> <table style=\"width:100%; margin-left: 30px;\">\r\n                                            <tr style=\"background-color:#2a3139;\" id=\"header_`+ EncodeHtml(getAllData.ConfigType[rows][\"Description\"]) + `\">\r\n                                            <td style=\"width:25%\"><span class=\"accordion\" onclick=\"ShowHideSubItem('` + EncodeJsArg(getAllData.ConfigType[rows][\"Description\"]) + `')\" ><i class=\"fa fa-plus-square-o\" id=\"` + EncodeHtml(getAllData.ConfigType[rows][\"Description\"]) + `_1\"></i>  ` + EncodeHtml(getAllData.ConfigType[rows][\"Description\"]) + ` </td>\r\n                                            <td style=\"width:10%; padding-left:72px;\"><button id=\"` + getAllData.ConfigType[rows][\"TypeID\"] + `\" title=\"Non editable record\" class=\"fa fa-edit\" style=\"background-color:#ff0000e3;\" onclick=\"NonEditableType('` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td>                   " +
                "                        \r\n                                            <td style=\"width:10%; padding-left:61px;\"><button id=\"btnAdd\" title=\"Add new record\" class=\"fa fa-plus\" onclick=\"GetSubType('` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td>\r\n                                            </tr>\r\n                                            </table>  </span>`+ subItem;\r\n\r\n                                }\r\n\r\n                                else {\r\n\r\n                                    var subItem = '';\r\n                                    var length = getAllData.ConfigTypeDetail.length;\r\n                                    if (length > 0) {\r\n                                        subItem = `<span style=\"background-color:none;\"> <table id=\"` + EncodeHtml(getAllData.ConfigType[rows][\"Description\"]) + `\" style = \"display:none; width:100%; margin-left:70px;\" >`;\r\n                                        for (var rowsd = 0; rowsd < length; rowsd++" +
                @") {
                                            if (getAllData.ConfigType[rows][""TypeID""] == getAllData.ConfigTypeDetail[rowsd][""TypeID""]) {

                                                if (getAllData.ConfigTypeDetail[rowsd][""IsEditable""] == 0) {
                                                    try {
                                                        subItem = subItem + `<tr style=""background-color:transparent; border:1px solid #dddddd47;"" id=""header_` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][""SubTypeName""]) + `"">
                                                <td style=""width:61%""><span class=""accordion""><i class=""fa fa-angle-right w3-tiny"" id=""` + getAllData.ConfigTypeDetail[rowsd][""MTTTID""] + `""></i>  ` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][""SubTypeName""]) + ` </td>
                                                <td style=""width:10%; padding-right:436px;""><button id=""` + getAllData.ConfigTypeDetail[rowsd][""MTTTID""] + `"" title=""Non editable record"" class=""fa fa-edit"" style=""background-color:#ff0000e3;" +
                "\" onclick=\"NonEditableSubType('` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `', '` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td >\r\n                                                </tr>`;\r\n                                                    } catch\r\n                                                    {\r\n                                                    }\r\n                                                }\r\n                                                else {\r\n                                                    subItem = subItem + `<tr style=\"background-color:transparent; border:1px solid #dddddd47;\" id=\"header_` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][\"SubTypeName\"]) + `\">\r\n                                                <td style=\"width:61%\"><span class=\"accordion\"><i class=\"fa fa-angle-right w3-tiny\" id=\"` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"" +
                "] + `\"></i>  ` + EncodeHtml(getAllData.ConfigTypeDetail[rowsd][\"SubTypeName\"]) + ` </td>\r\n                                                <td style=\"width:10%; padding-right:436px;\"><button id=\"` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `\" title=\"Edit record\" class=\"fa fa-edit\" style=\"background-color:#d0861d;\" onclick=\"EditSubType('` + getAllData.ConfigTypeDetail[rowsd][\"MTTTID\"] + `', '` + getAllData.ConfigType[rows][\"TypeID\"] + `')\" ></button></td >\r\n                                                </tr>`;\r\n                                                }\r\n                                            }\r\n                                        }\r\n                                        subItem = subItem + `</table> </span>`;\r\n                                    }\r\n\r\n                                    cell.innerHTML = `<span style=\"background-color:none;\"> <table style=\"width:100%; margin-left: 30px;\">\r\n    " +
                @"                                        <tr style=""background-color:#2a3139;"" id=""header_`+ EncodeHtml(getAllData.ConfigType[rows][""Description""]) + `"">
                                            <td style=""width:25%""><span class=""accordion"" onclick=""ShowHideSubItem('` + EncodeJsArg(getAllData.ConfigType[rows][""Description""]) + `')"" ><i class=""fa fa-plus-square-o"" id=""` + EncodeHtml(getAllData.ConfigType[rows][""Description""]) + `_1""></i>  ` + EncodeHtml(getAllData.ConfigType[rows][""Description""]) + ` </td>
                                            <td style=""width:10%; padding-left:72px;""><button id=""` + getAllData.ConfigType[rows][""TypeID""] + `"" title=""Edit record"" class=""fa fa-edit"" style=""background-color:#d0861d;"" onclick=""EditType('` + getAllData.ConfigType[rows][""TypeID""] + `')"" ></button></td>                                            
                                            <td style=""width:10%; padding-left:61px;""><button id=""btnAdd"" title=""Add new record"" class=""fa fa-plus"" onclick=""GetSubType('` + getAllData.ConfigType[rows][""TypeID""] + `')"" ></button></td>
                                            </tr>
                            " +
                @"                </table>
                                            </span>
                                            ` + subItem;
                                }
                            }

                        }
                        //----------------------------------------------------

                        var dvTable = document.getElementById(getAllData.Module[data].ModuleName);
                        // dvTable.innerHTML = """";
                        dvTable.appendChild(table);
                    }
                }
            },
            error: function (data) {
                //Message(data[0].Message, data[0].status, 2000);
            },
            complete: function () { $(""#loader"").hide(); }
        });// end ajax
    }


    //----------------For show/hide config type---------------
    function ShowHideUser(id) {        
        var x = document.getElementById(id);
        var isExpandId = document.getElementById(id + '_1');
        if (x.className.indexOf("" w3-show"") == -1) {
            x.className += "" w3-show"";
            isExpandId.className = ""fa fa-minus-square-o"";
        }
        else {
            x.className = x.className.replace("" w3-show"", """");
            isExpandId.className = ""fa fa-plus-square-o"";
        }
    }


     //----------------For show/hide config sub type---------------
    function ShowHideSubItem(id) {
        var x = document.getElementById(id);
        var isExpandId = document.getElementById(id + '_1');
        if (x.className.indexOf("" w3-show"") == -1) {
            x.className += "" w3-show"";
            isExpandId.className = ""fa fa-minus-square-o"";

        }
        else {
            x.className = x.className.replace("" w3-show"", """");
            isExpandId.className = ""fa fa-plus-square-o"";
        }
    }



    //----------------For display Config Type Page in insert mode---------------
    function GetType(moduleId) {
        document.getElementById('id01').style.display = 'block';
        $(""#ddlModuleName"").attr(""disabled"", true);
        $(""#txtDescription"").focus(); 
        $(""#ddlModuleName"").val(moduleId);
        $(""#txtDescription"").val("""");
        document.getElementById(""imgTypeLogo"").src = ""/Img/no-image.png"";
        $("".HeadTitle"").html(""<strong>Add New Config Type</strong>"");
        $(""#btnSave"").text(""Save"");
        $(""#btnReset"").show();
        $(""#txtDescription"").attr(""disabled"", false);
        $(""#txtimgPath"").attr(""disabled"", false);
        $(""#btnSave"").attr(""disabled"", false);
        document.getElementById('btnSave').style.cursor = 'pointer';
    }


    //----------------For display Config Sub Type Page in insert mode---------------
    function GetSubType(typeId) {        
        document.getElementById('id02').style.display = 'block';
        $(""#ddlType"").attr(""disabled"", true);
        $(""#txtDesc"").focus(); 
        $(""#ddlType"").val(typeId);
        $(""#txtDesc"").val("""");
        $(""#txtShortDescription"").val("""");
        document.getElementById(""imgSubTypeLogo"").src = ""/Img/no-image.png"";
        $("".w3-margin-right"").html(""<strong>Add New Config Sub Type</strong>"");
        $(""#btnSave2"").text(""Save"");
        $(""#btnReset2"").show();
        $(""#txtDesc"").attr(""disabled"", false);
        $(""#txtShortDescription"").attr(""disabled"", false);");
            WriteLiteral(@"
        $(""#txtSubImgPath"").attr(""disabled"", false);
        $(""#btnSave2"").attr(""disabled"", false);
        document.getElementById('btnSave2').style.cursor = 'pointer';
    }


    //----------------For display Config Type Page in edit mode---------------
    function EditType(id) {        
        document.getElementById('id01').style.display = 'block';
        $(""#ddlModuleName"").attr(""disabled"", true);       
        $(""#txtDescription"").attr(""disabled"", false);
        $(""#txtimgPath"").attr(""disabled"", false);
        $(""#btnSave"").attr(""disabled"", false);
        document.getElementById('btnSave').style.cursor = 'pointer';
        DisplayEditData(id);
        $(""#txtDescription"").focus();
    }


    //----------------For display Config Sub Type Page in edit mode---------------
    function EditSubType(id, TypeID) {        
        document.getElementById('id02').style.display = 'block';
        $(""#ddlType"").attr(""disabled"", true);     
        $(""#txtDesc"").attr(""disabled"", false);
        $(""#txtShortDescription"").attr(""disabled"", false);
        $(""#txtSubImgPath"").attr(""");
            WriteLiteral(@"disabled"", false);
        $(""#btnSave2"").attr(""disabled"", false);
        document.getElementById('btnSave2').style.cursor = 'pointer';
        DisplayEditData1(id, TypeID);
        $(""#txtDesc"").focus();  
    }


    //----------------For Non Editable Config Type Page record---------------
    function NonEditableType(id) {        
        document.getElementById('id01').style.display = 'block';
        $(""#ddlModuleName"").focus();
        DisplayEditData(id);
        $(""#ddlModuleName"").attr(""disabled"", true);
        $(""#txtDescription"").attr(""disabled"", true);
        $(""#txtimgPath"").attr(""disabled"", true);
        $(""#btnSave"").attr(""disabled"", true);
        $(""#btnSave"").text(""Non editable record"");
        document.getElementById('btnSave').style.cursor = 'not-allowed';
    }

    //----------------For Non Editable Config Sub Type Page record---------------
    function NonEditableSubType(id, TypeID) {
        document.getElementById('id02').style.display = 'block';
        $(""#ddlType"").focus();
        DisplayEditData1(id, TypeID);
        $(""#ddlType"").attr(""disabled"", true);
    ");
            WriteLiteral(@"    $(""#txtDesc"").attr(""disabled"", true);
        $(""#txtShortDescription"").attr(""disabled"", true);
        $(""#txtSubImgPath"").attr(""disabled"", true);
        $(""#btnSave2"").attr(""disabled"", true);
        $(""#btnSave2"").text(""Non editable record"");
        document.getElementById('btnSave2').style.cursor = 'not-allowed';
    }


    //----------------For refresh Config Type page pop up---------------
    function RefreshPopUp() {
        document.getElementById('id01').style.display = 'none';
      //  window.location.reload();
    }


    //----------------For refresh Config Sub Type page pop up---------------
    function RefreshPopUp2() {
        document.getElementById('id02').style.display = 'none';
       // window.location.reload();
    }


    //----------------for close the Pop-up------------------------------
    $(function () {
        $(document).on(""keyup"", function (e) {            
            if (e.key === ""Escape"" || e.which == 27) {
                document.getElementById('id01').style.display = 'none';
                document.getElementById('id02').style.display = 'none';
               // window.location.reload();
            }
        });
    });

</script>
");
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
