/*
 * Renders the Token / Bleed off accept page of the TAMS area: a search box, a ui-grid of pending
 * token returns and a script that drives it. As soon as the script is parsed, it loads the grid
 * with a synchronous POST to GetTokenReturnDetail. On document ready it binds the plaza list and
 * the click handlers. Accept and Reject both read the checked boxes, ask for confirmation, and
 * post the same record list to UpdateUserTokenReturn, with operation 1 or 2; on success a cookie
 * is reset and the page reloads. Apart from choosing the layout, the C# side only writes literal
 * markup.
 */
#pragma checksum "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "addcae7deb2d343da64f30e03fea602efeaf9af5"
namespace AspNetCore {
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    #line 1 "F:\nis\tms-webapp\Areas\TAMS\Views\_ViewImports.cshtml"

    #line default
    #line hidden
    #line 28 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml"

    #line default
    #line hidden
    #line 27 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml"

    #line default
    #line hidden
    #line 26 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml"

    #line default
    #line hidden
    #line 25 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml"

    #line default
    #line hidden
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"addcae7deb2d343da64f30e03fea602efeaf9af5", "/Areas/TAMS/Views/TokenBleedoffAccept/Index.cshtml")]
    public class Areas_TAMS_Views_TokenBleedoffAccept_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Nothing here is awaited. The style block, markup and script are written to the output in
        /// the order shown, so they reach the browser in that sequence.
        /// </summary>
        public override async Task ExecuteAsync()
        {
            // The header block goes out as an HTML comment, so it reaches the browser but is never
            // displayed.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n        Company                         : Rallelor Information System LLP\r\n        Name of the page\t\t\t    : Index.cshtml\r\n        Description of the page \t    : Token / Bleed off accept TAMS module.\r\n        Created By\t\t\t\t\t    : John Smith\r\n        Page                            : Token/ Bleedoff accept TAMS module.\r\n------------------------------------------------------------------------------------------------->\r\n");
#line 24 "F:\nis\tms-webapp\Areas\TAMS\Views\TokenBleedoffAccept\Index.cshtml"
  
    // Everything written below is placed into the shared _Layout page when the view renders.
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // These styles apply to every table element on the page, so the last row of any table
            // gets the large green font. #myGrid is rendered only while gridOptions.data has rows,
            // and the watermark only while it has none. The plaza select starts hidden.
            WriteLiteral(@"<style type=""text/css"">
table {width: 100%;border-collapse: collapse;margin-left: 5px;font-size: 12px;font-family: Oswald;text-align: left; }
table tr td {width: auto;padding: 3px 9px;border-bottom: solid .5px #444;text-align: left;   }
table tr:first-child {font-weight: normal;font-size: 12px;background-color: var(--q-sidebar);color: white;  }
table tr:last-child {border-top: solid 2px #888;font-weight: normal;font-size: 28px;color: var(--q-green);margin-top: 10px; }
#divUserDetail span {color: var(--q-green);font-size: 16px;font-style: normal;font-weight: normal;margin-right: 30px;    }
#divShowInformation {left: 200px;width: 80%; border-radius:5px;}
#divWidthdrawlDenomination { width: 100% !important; }
</style>

<div id=""divShowInformation"" class=""InformationWindow"" style=""display:none;"">this is information </div>
<div class=""q-container"" ng-app=""uigridCustomize"">
    <div class=""divSelectPlaza w3-left-align   w3-padding-small w3-round-small w3-text-white"" style=""position:absolute;z-index:1; left:40%;top:100px; display:block;"">
        <select ng-controller=""CustomizeCtrl"" id=""divSelectCloseTollPlaza"" style=""display:none;""><option>-SELECT-</option></select>
    </div>
    <div id=""viewGridData"">
        <div ng-controller=""CustomizeCtrl"">
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4"">
                        <div id=""heading""><strong></strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                        <div id=""HeaderButton"">
                            <input type=""search"" id=""search"" name=""search"" placeholder=""Search.."" ng-model=""searchText"" max=""50"" ng-change=""refreshData()"" style=""width:310px;"" autofocus />

                        </div>
                    </div>
                </div>
            </div>
            <br />
            <div>
                <div>
                    <div id=""divMessage"" class=""alert"">
                        <span class=""closebtn"" onclick=""Hide()"">&times;</span>
                        <label id=""lblMessage"" />
                    </div>
                    <div ng-if=""gridOptions.data.length > 0"" ui-grid=""gridOptions"" ui-grid-pagination ui-grid-move-columns class=""myGrid"" id=""myGrid"" style=""font-size:10px; "">
                    </div>
                    <div class=""watermark"" ng-if=""gridOptions.data.length==0"">No records found</div>
    ");
            // On ready, the calls run in this order: page name, plaza list, close-tolling grid. On
            // a plaza change, the value "0" hides the grid. Otherwise, if #myGrid exists, the
            // scope's ShowCloseTollPlaza reloads rows for that plaza with the column list plus
            // ["default"]. The grid is then shown only if the scope's users list has rows and the
            // first one has a ProjectID.
            WriteLiteral(@"            </div>
            </div>
        </div>
    </div>
    <div id=""addEditData"" style=""display:none;"">

    </div>
</div>

<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
        BindPlaza(""divSelectCloseTollPlaza"", ""select plaza"", 0);
        ShowCloseTollingGrid();
        $(""#divSelectCloseTollPlaza"").on(""change"", function () {
            if (this.value != ""0"") {                
                if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                    angular.element(document.getElementById('myGrid')).scope().ShowCloseTollPlaza(this.value, ""/TAMS/TokenBleedoffAccept/GetTokenReturnDetail"", [1, 2, 3, 7, 9, 10, 11, 12, 13, 14], [""default""]);
                    if (angular.element(document.getElementById('myGrid')).scope().users.length > 0 && angular.element(document.getElementById('myGrid')).scope().users[0].ProjectID != null) {
                        angular.element(document.getElementById('myGrid')).show();
                    } else {
                        angular");
            // The final check hides the grid whenever the scope's users list is empty, whatever
            // the branch above did. ESC anywhere hides the information panel with a 400 ms effect.
            // #btnAddData is hidden, and #btnBack toggles the panel's slide animation.
            WriteLiteral(@".element(document.getElementById('myGrid')).hide();
                    }

                } else {
                    angular.element(document.getElementById('myGrid')).hide();
                }
            } else {
                angular.element(document.getElementById('myGrid')).hide();
            }
            if (angular.element(document.getElementById('myGrid'))[0] != undefined) {
                if (angular.element(document.getElementById('myGrid')).scope().users.length == 0) {
                    angular.element(document.getElementById('myGrid')).hide();

                }
            }
        });


        $(function () {
            $(document).on(""keyup"", function (e) { if (e.key === ""Escape"" || e.which == 27) { $(""#divShowInformation"").hide(400).animate({ duration: 1200 }); } });
        });
        $(""#btnAddData"").hide();

        $(document).on('click', '#btnBack', function () {
            $(""#divShowInformation"").animate({ left: 'toggle', transform: 'toggle', width");
            // Accept first counts the checked boxes inside #divWidthdrawlDenomination; with none,
            // a message asks for a selection and nothing is sent. Otherwise the panel is toggled
            // and the user is asked to confirm. The records sent are then read from the checked
            // boxes in the table whose id is exactly "tbl_".
            WriteLiteral(@": 'toggle', height: 'toggle', transform: 'toggle', duration: 1200 });
        });
        $(document).on('click', '#btnAcceptToken', function (e) {
            var checkboxcount = 0;
            $(""#divWidthdrawlDenomination input[type='checkbox']:checked"").each(function () {
                checkboxcount++;
            });
            if (checkboxcount > 0) {
                var tokenReturnHeader = [];
                $(""#divShowInformation"").animate({ left: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1200 });
                confirmDialog(""Do you want to accept selected float?"", (ans) => {
                    if (ans) {

                        $(""table[id='tbl_'] input[type='checkbox']:checked"").each(function () {
                            var senddata = {
                                // Date: (this.id.split(""_"")[3]),
                                Projectid: (this.id.split(""_"")[1]), Plazaid: (this.id.split(""_"")[2]), STSTRHID: (this");
            // Each checkbox id is split on "_": index 1 is Projectid, 2 Plazaid, 4 Token and 6
            // STSTRHID. For example, "chk_12_5_x_T9_y_300" sends Projectid 12, Plazaid 5, Token T9
            // and STSTRHID 300, and index 3 is not sent. The second argument, 1 here and 2 in
            // Reject, is the only difference between the two posts. Only a reply of exactly
            // "success" sets the force cookie to 0 with a far-future expiry and reloads the page
            // after three seconds.
            WriteLiteral(@".id.split(""_"")[6]), Token: (this.id.split(""_"")[4])
                            };
                            tokenReturnHeader.push(senddata);
                        });
                        var result = SaveUpdateData(JSON.stringify(tokenReturnHeader), 1, ""/TAMS/TokenBleedoffAccept/UpdateUserTokenReturn"", false, false, false);
                        if (result == ""success"") {
                            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                            setTimeout(function () { window.location.reload(); }, 3000);
                        }
                        //var result = GetDataSummary(""/TAMS/TokenBleedoffAccept/UpdateUserTokenReturn"", this.className, 1);
                        //Message(result[0].Message, result[0].status, 2500);
                    } else {
                        $(""#divShowInformation"").animate({ left: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1200 });
              ");
            // Declining the confirmation toggles the panel back. Clicking any checkbox in the
            // denomination area recomputes the total from all checked boxes, parsing each box's
            // class as an integer: checked classes "500" and "200" show 700. A class that is not
            // numeric makes the total NaN.
            WriteLiteral(@"      }
                });
            }
            else {
                Message(""Please select at least one record."", ""alert"", 4500);
            }
        });

        $(document).on('click', '#divWidthdrawlDenomination input[type=""checkbox""]', function (e) {
            var amounttotal = 0;
            $(""#divWidthdrawlDenomination input[type='checkbox']:checked"").each(function () {
                amounttotal += parseInt(this.className);
            });
            $("".lblAmountTotal"").text(amounttotal);

        });

        $(document).on('click', '#btnRejectToken', function (e) {
            var checkboxcount = 0;
            $(""#divWidthdrawlDenomination input[type='checkbox']:checked"").each(function () {
                checkboxcount++;
            });
            if (checkboxcount > 0) {
                $(""#divShowInformation"").animate({ left: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1200 });
                var toke");
            // Reject repeats Accept's count check and confirmation flow, with the panel toggled
            // before the dialog opens.
            WriteLiteral(@"nReturnHeader = [];
                confirmDialog(""Do you want to reject selected float?"", (ans) => {
                    if (ans) {

                        $(""table[id='tbl_'] input[type='checkbox']:checked"").each(function () {
                            var senddata = {
                                // Date: (this.id.split(""_"")[3]),
                                Projectid: (this.id.split(""_"")[1]), Plazaid: (this.id.split(""_"")[2]), STSTRHID: (this.id.split(""_"")[6]), Token: (this.id.split(""_"")[4])
                            };
                            tokenReturnHeader.push(senddata);
                        });
                        var result = SaveUpdateData(JSON.stringify(tokenReturnHeader), 2, ""/TAMS/TokenBleedoffAccept/UpdateUserTokenReturn"", false, false, false);
                        if (result == ""success"") {
                            docCookies.setItem(""force"", 0, 'Fri, 31 Dec 9999 23:59:59 GMT');
                            setTimeout(function () { window.location.relo");
            // The same cookie reset and reload follow a "success" reply; any other reply leaves
            // the page as it is. The grid load below sits outside the ready handler and uses async
            // false, so it blocks while the script is parsed and fills the grid before any ready
            // handler runs.
            WriteLiteral(@"ad(); }, 3000);
                        }
                    } else {
                        $(""#divShowInformation"").animate({ left: 'toggle', transform: 'toggle', width: 'toggle', height: 'toggle', transform: 'toggle', duration: 1200 });
                    }
                });
            }
            else {
                Message(""Please select at least one record."", ""alert"", 4500);
            }
        });
    });
    // PageHeaderTitle(1);
    // FetchGridData(""/TAMS/TokenBleedoffAccept/GetTokenReturnDetail"", [0], false, false);
    $.ajax({
        type: 'POST',
        url: '/TAMS/TokenBleedoffAccept/GetTokenReturnDetail',
        contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
        dataType: ""json"",
        async: false,
        beforeSend: function () { $(""#loader"").show(); },
        success: function (data) {
            CustomizeGrid(data, [1, 2, 3, 7, 9, 10, 11, 12, 13, 14, 16]);
        },
        error: function (data) {
        },
        co");
            // The loader shown in beforeSend is hidden on completion, whether the request
            // succeeded or failed. A failure sets up no grid and shows no message. This load also
            // passes column 16, which the plaza reload leaves out.
            WriteLiteral("mplete: function () { $(\"#loader\").hide(); }\r\n    });\r\n</script>\r\n\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The view engine fills these injected helpers when it activates the page; this markup
        /// reads none of them.
        /// </summary>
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
