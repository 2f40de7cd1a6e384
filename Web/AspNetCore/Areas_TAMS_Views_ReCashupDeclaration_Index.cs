namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Text.Encodings.Web;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"f07feebfc51bbf60b63d1ef7198d38fa3d348deb", @"/Areas/TAMS/Views/ReCashupDeclaration/Index.cshtml")]
    public class Areas_TAMS_Views_ReCashupDeclaration_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #line hidden
        #pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
            WriteLiteral(@"<!-----------------------------------------------------------------------------------------------
        Company                         : Sample Software House
        Name of the page			    : Index.cshtml
        Description of the page 	    : Re Cashup declaration of tams process.
        Created By					    : John Doe
        Page                            : Re Cashup declaration process TAMS module.
------------------------------------------------------------------------------------------------->
");
            Layout = "~/Views/Shared/_Layout.cshtml";
            WriteLiteral(@"<style type=""text/css"">
table {border: none !important;margin-top: 10px;width: 100%;border-collapse: collapse;border-left: none;border-right: none;background-color: transparent;color: #FFF;text-align: left;    }
table tr { border-bottom: solid 0.5px grey;  }
table tr:first-child {background-color: #222;padding: 5px;border-bottom: gray solid 1px;border-top: #aaa solid 1px; }
table tr:hover {background-color: var(--q-sidebar); cursor: pointer;  }
table tr th {margin-bottom: 5px; }
table tr td input[type=text], input[type=password] { width: 100px; height: 20px;  }
#divUserDetail span {color: var(--q-green);font-size: 16px;font-style: italic;margin-right: 30px; }
input[type=search] { width: 80px; /*background-image: url('searchicon.png');*/ /*background-position: 10px 10px;*/  background-repeat: no-repeat; -webkit-transition: width 0.4s ease-in-out; transition: width 0.4s ease-in-out; }
input[type=search]:focus { width: 100%;  }
 input[type=checkbox]:hover {cursor: pointer; }
    #divShowDenomination span { margin-right: 10px; color: var(--q");
            WriteLiteral(@"-green);}
</style>

<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">information </div>
<div class=""q-container"">
    <div id=""divReportContainer""></div>
    <div id=""viewGridData"" ng-app=""uigridAppCashup"">
        <div ng-controller=""uigridCtrlcash"">
            <div class=""heading"">
                <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:40%;top:100px; display:block;"">
                    <select id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
                </div>
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong>Re Cashup Declaration</strong></div><div id='loader' style='display: none;background-color:red;'><h1>Wait .................</h1></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        ");
            WriteLiteral(@"<div id=""HeaderButton"">
                            <div id=""divSearchUser"">
");
            WriteLiteral(@"                            </div>                            
                            <div class=""w3-right-align  w3-padding-none"">
                                <input type=""radio"" name=""rdbDate""  value=""1"" checked=""checked""/>Cashup Date   <input type=""radio"" name=""rdbDate""  value=""2""/>Operation Date 
                                <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-keyup=""refreshDatacashup()"" style=""width:310px;"" autofocus autocomplete=""off"" />
                            </div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row w3-border-bottom"">
                <div class=""w3-quarter"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere tFromdate"">
                                <div class=""w3-col s4"">
                   ");
            WriteLiteral(@"                 <label id=""lblFromDate"">From Cashup Date</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s1"">
");
            WriteLiteral(@"                                    <input type=""date"" ng-model=""recashupDateFromDate""  id=""ddlFromDate"" style=""width:150px;"" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-quarter"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label id=""lblToDate"">To Cashup Date</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s1"">
                                    <input type=""date"" ng-model=""recashupDateToDate""  id=""ddlToDate"" style=""width:150px;"" />
                                </div>
                            </div>
                        </div>
   ");
            WriteLiteral(@"                 </div>
                </div>

                <div class=""w3-quarter"">                   
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s2"">
                                    <label>Shift</label><span style=""color:red;""></span>
                                </div>
                                <div class=""w3-col s1"">
                                    <select ng-model=""recashupShiftToShift""  id=""ddlShift"">
                                    </select>
                                </div>
                            </div>
                        </div>                    
                </div>
                <div class=""w3-row  w3-right"">
                    <div class=""w3-col s2"">                       
                        <button   ng-click=""recashupDataSearch()"" type=""button"" id=""btnSearch"" title=""Search transaction de");
            WriteLiteral(@"tails""><i class=""fa fa-search""></i>Search >></button>
                    </div>
                </div>
            </div>
          
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length >= 1"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" style=""display:none;"">No records found</div>
");
            WriteLiteral("                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    \r\n        <div id=\"addEditData\" style=\"display:none;\" class=\"w3-animate-left\">\r\n            <div class=\"heading\">\r\n                <div class=\"w3-row\">\r\n                    <div class=\"w3-col s4\">\r\n                        <form method=\"post\" id=\"frmMenualCashup\" class=\"frmRecashupDeclarationClass\">\r\n                            <label class=\"HeadTitle w3-margin-right\"><strong>Re Cashup Declaration</strong></label>\r\n                            <label type=\"label\" id=\"btnUpdateUI\" class=\"update fa fa-floppy-o w3-animate-left w3-large\" title=\"Update controls position\"></label>\r\n                            <label type=\"label\" id=\"btnEditUI\" style=\"display:inline-block\" class=\"edit btnEditUI fa fa-pencil-square w3-animate-left w3-large\" title=\"Change controls position with drag and drop\"></label>\r\n                            <label type=\"label\" id=\"btnResetUI\" class=\"reset fa fa-refresh w3-animate-left w3-large\" style=\"display:none;\" title=\"Reset form in default view\"");
            WriteLiteral(@"></label>
                        </form>
                    </div>
                    <div class=""w3-col s8 w3-right-align"" id=""btnBackToList"">
                        <span><a href=""/TAMS/ReCashupDeclaration"">< Back to List</a></span>
                    </div>
                </div>
            </div>
            <!-- model contents ----------------------------->
            <div id=""showUIModal""></div>
            <!-------------------------------------------------------- -->
            <form class=""frmRecashupDeclarationClass"">
                <div id=""divShowDenomination"" style=""overflow:auto;max-height:200px;"">
                </div>
                <div class=""w3-padding-small divDinominationTotal"" id=""divDinominationTotal""> Denomination Total = <span id=""lblDinominationTotal""></span></div>
                <div id=""divOnlinePaymentDetail"">
                </div>
            </form>
            <br />
            <form class=""frmRecashupDeclarationClass"">
                <div");
            WriteLiteral(@"><span>Enter denomination for cashup amount</span></div>
                <div id=""divWidthdrawlDenomination"">
                </div>
            </form>
            <br />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-col s4 "">
                        &nbsp;
                    </div>
                    <div class=""w3-col s8"">
                        <button type=""button"" id=""btnSave"" class=""btnSave """);
            BeginWriteAttribute("title", " title=\"", 9596, "\"", 9604, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-floppy-o""></i>Save</button>
                        <button type=""reset"" id=""btnCancelForm"" class=""btnCancelForm """);
            BeginWriteAttribute("title", " title=\"", 9737, "\"", 9745, 0);
            EndWriteAttribute();
            WriteLiteral(@"><i class=""fa fa-refresh""></i>Reset</button>
                        <button type=""button"" id=""btnBack"" class=""btnBack"" style=""background-color:transparent;color:grey;border-color:grey;"" onclick=""window.location.reload()"">Back to list</button>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div class=""w3-col s4 ""> &nbsp;    </div>
                    <!-- <div class=""w3-col s8  w3-padding divDinominationTotal"" id=""divDinominationTotal""> Dinomination Total = <span id=""lblDinominationTotal""></span></div>-->
                </div>
            </div>
        </div>
    
</div>

<script type=""text/javascript"">
    var records = GetData(""/TAMS/ReCashupDeclaration/GetList"", {'plazaID':0 }, false);
    BindReCashupGridView(records, [1, 2, 3, 4, 10, 11, 12, 13, 14, 15, 16, 18, 19], 'cashup');
    $(document).ready(function () {
        debugger
        $(""#divSelectCloseTollPlaza"").attr(""disabled"", ""disabled"");
        $(""#btnSearch"").on(""click");
            WriteLiteral(@""", function () {
            
        });
        BindDDL(""ddlShift"", ""shift"");
        SetCurrentDateTimeToControl([""ddlFromDate"",""ddlToDate""]);
        GetCurrentPageName();
        $(""#btnCancelForm"").on(""click"", function () {
            $(""#divDinominationTotal"").hide();
        });
        //       ViewCashupProcess();
        $("".btnSave"").on(""click"", function () { if (IsValidateRecashup() == true) SaveReCashupProcess(); });
        $(function () {
            $(document).on(""keyup"", function (e) { if (e.key === ""Escape"" || e.which == 27) { $(""#divShowInformation"").hide(400).animate({ duration: 1200 }); $(""#myModal"").remove(); } });
        });
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        ShowCurrencyDenomination(2);
        ShowCloseTollingGrid();
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {

            //if (this.value != 0) {             
            //    if (angular.element(document.getElementById('myGrid'))[0] != undefined");
            WriteLiteral(@") {
            //        angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/ReCashupDeclaration/GetList"", [1, 2, 3, 4, 10, 11, 12, 13, 14, 15, 16, 18, 19], [""cashup""]);
            //        if (angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
            //            angular.element(document.getElementById('myGrid')).show();
            //        } else {
            //            angular.element(document.getElementById('myGrid')).hide();
            //        }
            //    } else {
            //        angular.element(document.getElementById('myGrid')).hide();
            //    }
            //} else {
            //    angular.element(document.getElementById('myGrid')).hide();
            //}
            //if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
            //    if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
            //     ");
            WriteLiteral(@"   angular.element(document.getElementById('myGrid')).hide();

            //    }
            //}
        });

        $('input[name=""rdbDate""]').on(""click"", function () {           
            if (this.value == 1) {
                $(""#lblFromDate"").text(""From Cashup Date"");
                $(""#lblToDate"").text(""To Cashup Date"");
            }
            else if (this.value == 2) {
                $(""#lblFromDate"").text(""From Operation Date"");
                $(""#lblToDate"").text(""To Operation Date"");
            }
        }); 
    });

    function IsValidateRecashup() {
        var status = true;
        var checktextbox = 0;
        $(""#tblWidthdrawlDenomination tr input[type='text']"").each(function () {
            if ($(this).val() != """") { checktextbox++; }
           
        });
        if (status == true) {
            if (checktextbox == 0) {
                Message(""Please enter amount for ReCashup."", ""alert"", 4500);
                status = false;
            }
 ");
            WriteLiteral(@"       }
        return status;
    }

    function SaveReCashupProcess() {
        debugger
        var cashupHeader = $(""#divWidthdrawlDenomination"").attr(""class"");
        var footer = [];
        $(""#tblWidthdrawlDenomination  input[type=text]"").each(function () {
            if (this.value != """") {
                var amt = parseFloat(this.id.split(""_"")[2]);
                var sShiftFooter =
                {
                    DenoShortDesc: this.name.split(""_"")[0], DeniminationID: this.name.split(""_"")[1],
                    CurrencyTypeID: this.name.split(""_"")[2], CurrencyType: this.name.split(""_"")[3], Count: parseInt(this.value), CDAmount: (amt * parseFloat(this.value))
                };
                footer.push(sShiftFooter);
            }
        });
        var amt = 0;
        $(""#tblWidthdrawlDenomination input[type='text']"").each(function () {
            if (this.value != """") {
                 amt = (amt + parseFloat(this.value));
            }
        });
     ");
            WriteLiteral(@"   if (amt > 0) {
            var saveStatus = SaveDataMultipleTable(""/TAMS/ReCashupDeclaration/SaveUpdateReCashupDetail"", 1, false, cashupHeader, JSON.stringify(footer), tableDataThree = null);
            if (saveStatus == 1) { $(""#viewGridData"").show(); $(""#addEditData"").hide(); TextBoxFocus(); FormSaveMode(); $("".frmRecashupDeclarationClass"").trigger(""reset""); $(""#divShowDenomination"").empty(); $(""#divDinominationTotal"").hide(); /*window.location.reload();*/ }
        }
        else {
            Message(""Please enter the denomination."", ""alert"", 4000);
        }
       
    }
    function ShowReCashup(row) {
        debugger
        $(""#divWidthdrawlDenomination"").removeClass().addClass(""lbl_"" + row.ProjectID + ""_"" + row.PlazaID + ""_"" + row.ID + ""_"" + row.ShiftID + ""_"" + row.SDate.split("" "")[0] + ""_"" + row.ShiftNo + ""_"" + row.shid + ""_"" + row.bransno + ""_"" + row.ShiftFloatNo + ""_"" + row.UserId + ""_"" + row.SOperationDate);
        FormSaveMode();
        ShowCurrencyDenomination(2);
        GetCurrencyDe");
            WriteLiteral(@"nomination(""/TAMS/ReCashupDeclaration/GetDenomination"", row.ID);
        var existCashupDetail = GetData(""/TAMS/ReCashupDeclaration/ShowExistCashupDetail"", { 'id': row.ID }, false);
        if (existCashupDetail != null) {           
            $(""#divShowDenomination"").append(""<div>Cashup denomination detail :</div>"");
            $(existCashupDetail).each(function () {
                $(""#divShowDenomination"").append(`<div><span>` + this.DenoShortDesc + `</span> X <span>` + this.Count + `</span> = <span>` + this.CDAmount + `</span></div>`);
            });
            $(""#divShowDenomination"").append(""<hr/ class='line'>"");
        }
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
