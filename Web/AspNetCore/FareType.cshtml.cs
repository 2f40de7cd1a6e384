/*
 * Renders the admin fare mapping page: ExecuteAsync writes fixed HTML, styles and client script
 * into the response, and the shared layout wraps it. When the document is ready, ShowFareMapping
 * fetches classes, journey types and saved mappings. It builds a table with one checkbox per class
 * and journey type, then applies the saved state on top. Each checkbox id packs class, subclass,
 * payment means, column index and description. That id layout and the header row id 'row_' are the
 * state shared with SaveFareMapping, which the Update button calls to split the ids back into
 * records and post them, so both functions must agree on the layout.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using Microsoft.AspNetCore.Html;
    #line 7 ""
    #line default
    #line 1 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 8 ""
    #line default
    #line 2 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 9 ""
    #line default
    #line 3 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 10 ""
    #line default
    #line 4 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 11 ""
    #line default
    #line 5 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 12 ""
    #line default
    #line 6 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 13 ""
    #line default
    #line 7 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    
    #line default
    #line hidden
    #line 14 ""
    #line default
    #line 8 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    /// <summary>
    /// Records a SHA1 checksum of the view source at the given app-relative path, so that file can
    /// be checked against what this class was built from.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"4f9fb341b6df88140300ed972766bb762f69f048", @"/Areas/Admin/Views/Fare/FareType.cshtml")]
    public class Areas_Admin_Views_Fare_FareType : Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Emits the whole page through a fixed sequence of synchronous writes, in call order.
        /// Nothing is awaited, which is why the async-without-await warning 1998 is switched off
        /// around it.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            #line 1 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
 #line default
#line hidden

            // The descriptive header goes out as an HTML comment, so it appears in the page source
            // but is never displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Company                           : Contoso Ltd\r\n      Page Name\t\t\t                : FareType.cshtml\r\n      Description\t                    : Show fare types for map fare.\r\n      Created By\t\t\t\t\t    : Jane Doe\r\n      Page                              : Fare Type\r\n  ----------------------------------------------------------------------------------------------->\r\n");

#line 10 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
#line 11 "D:\LatestWork\welnovel\project-alritia\tms-webapp-coreweb\tms-webapp\Areas\Admin\Views\Fare\FareType.cshtml"
  
    // Exposes the page title through ViewData, where the layout can read it.
    ViewData["Title"] = "FareType";
    // Makes this page's output the body of the shared layout rather than a standalone document.
    Layout = "~/Views/Shared/_Layout.cshtml"; 

#line default
#line hidden
            // The tr:first-child rule styles the header row, which ShowFareMapping always inserts
            // first. The scale3d transform enlarges the checkboxes.
            WriteLiteral(@"    <style>        
 #dataGrid table {border: none !important; margin-top: 10px; width: 100%; border-collapse: collapse; border-left: none; border-right: none; background-color: transparent; color: #FFF; text-align: left;  }
 #dataGrid input[type=""checkbox""] {transform: scale3d(1.6,1.1,2.3);}
 #dataGrid  input[type=""checkbox""]:checked {background-color:green; background-color:transparent; }
 #dataGrid input[type=""checkbox""]:hover {cursor:pointer; }
 #dataGrid  table tr:first-child{ background-color: var(--q-sidebar); border:solid 1px;border-bottom:solid #888 0.5px; text-transform:uppercase; }
 #dataGrid  table tr:hover { background-color: gray; cursor: pointer;}
 #dataGrid table tr td {  width: 10%;  padding:2px 1px   }
 #dataGrid table tr td span { padding-left:2px; font-size:13px; }
 .accordion {margin-top: 10px; background-color: #eee; background-color: transparent; cursor: pointer; padding: 5px 10px;width: 100%;border: none;text-align: left; outline: none; font-size: 15px;transition: 0.4s; }
   ");
            // On ready, the grid is built once and the Update button is bound to post the current
            // checkbox state. The dataGrid div stays empty until ShowFareMapping appends its table
            // to it.
            WriteLiteral(" /*.active, .accordion:hover { background-color: #cca;  }*/\r\n .panel {padding: 5px 0px; display: none; background-color: transparent; overflow: hidden; color: white;}\r\n .checked { color: green;}\r\n    </style>\r\n\r\n    <script type=\"text/javascript\">\r\n        $(document).ready(function () {   \r\n            ShowFareMapping();     \r\n            $(\"#btnSave\").on(\"click\", function () {  SaveFareMapping();     });\r\n        });\r\n    </script>\r\n\r\n<div class=\"q-container\">\r\n    <div id=\"viewGridData\">\r\n        <div class=\"row\">\r\n            <div class=\"col-md-4\">\r\n                <div id=\"divMessage\" class=\"alert\">\r\n                    <span class=\"closebtn\" onclick=\"Hide()\">&times;</span>\r\n                    <label id=\"lblMessage\" />\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div>\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n\r\n                    <div class=\"w3-col s4\">\r\n                        <div id=\"heading\"><strong>Fare Mapping</strong></div>\r\n                    </div>\r\n            ");
            // The grid sits in a container capped at 440px with vertical scrolling.
            // SaveFareMapping selects every row whose id starts with row_. The header row's id is
            // exactly 'row_' and comes first, so the loop starts at index 1 to skip it. With no
            // table, nothing is selected and an empty array is sent.
            WriteLiteral(@"        <div class=""w3-col s8 w3-right-align"">

                    </div>
                </div>
            </div>
            <div style=""max-height:440px;overflow-y:scroll;    overflow-x: hidden;"">
                <div id=""dataGrid"">
                </div>
            </div>
            <br/>
            <button type=""button"" id=""btnSave"" class=""btnSave "" title=""Save""><i class=""fa fa-floppy-o""></i>Update</button>
        </div>
 
    </div>
    <div id=""addEditData"" style=""display:none;"">       
    </div>
</div>
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
    });

    function SaveFareMapping() {      
        var fareMap = [];
        var rowCount = $('#dataGrid tr[id^=""row_""]');              
        for (var i = 1; i < rowCount.length; i++) {
            var checkboxId = $('input[type=checkbox][id*=chk_]', rowCount[i]);           
            for (var chkbox = 0; chkbox < checkboxId.length; chkbo");
            // Each id is split on underscores: chk_3_7_5_0_Adult gives ClassID 3, SubClassID 7,
            // PaymentMeansID 5 and Description Adult, while the column index 0 is not sent. Each
            // record is pushed as a single-quoted string, so JSON.stringify yields an array of
            // strings, not objects. EscapeHtml replaces & first, so the entities it adds
            // afterwards are not escaped again. ShowFareMapping loads everything with one GetData
            // call and builds nothing if that returns null.
            WriteLiteral(@"x++) {
                var activeStatus = (checkboxId[chkbox].checked == true) ? 1 : 0;
                fareMap.push(""{'Description':'"" + checkboxId[chkbox].id.split(""_"")[5] + ""','ClassID':"" + checkboxId[chkbox].id.split(""_"")[1] + "",'SubClassID':'"" + checkboxId[chkbox].id.split(""_"")[2] + ""','PaymentMeansID':'"" + checkboxId[chkbox].id.split(""_"")[3] + ""','Active':'"" + activeStatus + ""' }""); 
            }            

        } // end for loop.           
        SaveUpdateData(JSON.stringify(fareMap), 1, ""/Admin/Fare/SaveFareMapping"", false, false, true, true);
    }
// show fare mapping detail.
   function EscapeHtml(value) { return String(value).replace(/&/g, '&amp;').replace(/""/g, '&quot;').replace(/</g, '&lt;').replace(/>/g, '&gt;'); }
   function ShowFareMapping() {
           var getAllData = GetData(""/Admin/Fare/GetList"", ""1=1"", false);
           if (getAllData != null) {        
                // - header part of table.               
         var table = document.createElement(""TABLE"");
                table.id = ""tblFaremap"";
                var dataRows = getAllData.ClassesName.length;
                var dataCols = getAllData.JourneyType.length;
                var row = table.insertRow(-1);
                table.style = ""width:100%;font-size:10px;""; 
                row.id = 'row_';
                var cell = row.insertCell(-1); cell.innerHTML = '<span style=""font-size:12px;""> Class </span>'  ;
                for (var idx in getAllData.JourneyType) {   
                    cell = row.insertCell(-1);
                    cell.innerHTML = '<span style=""font-size:12px;"">' + EscapeHtml(getAllData.JourneyType[idx].Description) +'</span>' ; // header columns.
                }             
               //- Body part of table.---------------//
                for (var i = 0; i < dataRows; i++) {
                    row = table.insertRow(-1);
                    row.style = ""border-bottom:solid #888 0.5px;"";
                    row.id = 'row_' + getAllData.ClassesName[i].SubClassID + '_' + getAllData.ClassesName[i].Description;
                    var cell = row.insertCell(-1);       cell.innerHTML = '<span>' + EscapeHtml(getAllData.ClassesNa");
            // Each cell's state comes from its class row; classexempted is true when IsExempted is
            // anything but 1. A class that is active and not exempted gets an enabled box,
            // unchecked when the payment means is 12 and checked for any other. Every other class
            // gets a disabled, unchecked box.
            WriteLiteral(@"me[i].Description) +'</span>';
                    for (var idx in getAllData.JourneyType) {
                        cell = row.insertCell(-1);
                        var classactive = (getAllData.ClassesName[i].Active == 0) ? false : true;
                        var classexempted = (getAllData.ClassesName[i].IsExempted == 1) ? false : true;
                        if (classactive == true && classexempted == true) {
                                if (getAllData.JourneyType[idx].PaymentMeansID == 12) {
                                    cell.innerHTML = '<span></span><input type=""checkbox"" id=""chk_' + getAllData.ClassesName[i].ClassID + '_' + getAllData.ClassesName[i].SubClassID + '_' + getAllData.JourneyType[idx].PaymentMeansID + '_' + idx + '_' + EscapeHtml(getAllData.ClassesName[i].Description) + '"" class=""Module ""   />';
                                }
                                else {
                                    cell.innerHTML = '<span></span><input type=""checkbox"" id=""chk_' + getAllData.");
            // The table is attached to dataGrid only after all rows are built. The saved-mapping
            // pass runs only when at least one BindData entry has a non-null Mapname; otherwise
            // the defaults set above stay.
            WriteLiteral(@"ClassesName[i].ClassID + '_' + getAllData.ClassesName[i].SubClassID + '_' + getAllData.JourneyType[idx].PaymentMeansID + '_' + idx + '_' + EscapeHtml(getAllData.ClassesName[i].Description) + '"" class=""Module "" checked=""checked"" />';
                                }
                            }
                            else {
                                cell.innerHTML = '<span></span><input type=""checkbox"" id=""chk_' + getAllData.ClassesName[i].ClassID + '_' + getAllData.ClassesName[i].SubClassID + '_' + getAllData.JourneyType[idx].PaymentMeansID + '_' + idx + '_' + EscapeHtml(getAllData.ClassesName[i].Description) + '"" class=""Module ""  disabled />';
                            }                      
                    }
                }
                var dvTable = document.getElementById(""dataGrid"");                      
                dvTable.appendChild(table);
                // Bind data from fare mapping table.
                var bindDataCount = 0;
               $(getAllData.BindData).each(function (");
            // When that pass runs, every checkbox is first cleared. Each entry is then applied, by
            // id prefix match, to all column boxes of its class, subclass and payment means. For
            // ClassID 3, SubClassID 7 and PaymentMeansID 5, findId is 3_7_5_, which matches
            // chk_3_7_5_0_Adult and chk_3_7_5_1_Adult. Thanks to the trailing underscore, it does
            // not match chk_3_7_51_0_Adult. Later entries with the same prefix overwrite earlier
            // ones.
            WriteLiteral(") { if (this.Mapname != null) { bindDataCount++; } });\r\n               if (bindDataCount > 0) {\r\n                   var findId =\"\";             \r\n                  $(\'input[type=checkbox][id*=chk_]\').each(function () { $(this).removeAttr(\'checked\'); });\r\n                   for (var i = 0; i < getAllData.BindData.length; i++) {\r\n                       var classactive = (getAllData.BindData[i].ClassActive == 0) ? false : true;\r\n                       var mapactive = (getAllData.BindData[i].MapActive == 1) ? true : false;                       \r\n                        var isexampted = (getAllData.BindData[i].IsExempted == 0) ? false : true;                    \r\n                       findId = getAllData.BindData[i].ClassID + \"_\" + getAllData.BindData[i].SubClassID + \"_\" + getAllData.BindData[i].PaymentMeansID + \"_\";\r\n                       if (getAllData.BindData[i].MapActive == 0) {\r\n                           $(\'input[type=checkbox][id^=chk_\' + findId + \']\').removeAttr(\'checked\');\r\n                       } el");
            // An entry with ClassActive 0 is cleared and disabled, and so is one with a nonzero
            // IsExempted; a non-exempt entry has its boxes enabled. The first checkbox then gets
            // focus; with no table the selection is empty, and jQuery's focus does nothing.
            WriteLiteral(@"se {
                           $('input[type=checkbox][id^=chk_' + findId + ']').prop('checked', true);
                       }
                       if (classactive == false) {
                           $('input[type=checkbox][id^=chk_' + findId + ']').removeAttr('checked');
                           $('input[type=checkbox][id^=chk_' + findId + ']').prop('disabled', true);
                       }
                       if (isexampted == true) {
                           $('input[type=checkbox][id^=chk_' + findId + ']').removeAttr('checked');
                           $('input[type=checkbox][id^=chk_' + findId + ']').prop('disabled', true);
                       } else {
                           $('input[type=checkbox][id^=chk_' + findId + ']').prop('disabled', false);
                       }

                   } // end for loop.
               } 
       }
       $('#tblFaremap input:checkbox').first().focus();
            }
</s");
            // Completes the closing script tag begun at the end of the previous write.
            WriteLiteral("cript>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are assigned from request services when the page is activated,
        /// before ExecuteAsync runs.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IJsonHelper Json { get; private set; }
        /// <summary>
        /// Html is the view's HTML helper, typed to the page's dynamic model.
        /// </summary>
        [Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
