/*
 * Renders the POS help desk page as a Razor page with no typed model, written into the shared
 * layout. ExecuteAsync writes, in order, a style block, a script tag whose "~/js/CardStatus.js"
 * source is resolved by a URL tag helper, a first inline script, the search form and three
 * collapsible result panels, and a second inline script. At run time the page checks the chosen
 * search type and value, posts them to /POS/HelpDesk/GetHelpDesk, and fills the account labels and
 * two HTML tables from the JSON reply. The second script is written after the markup because it
 * binds a change handler to #ddlSearch, which must already exist.
 */
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;
    using global::Microsoft.AspNetCore.Razor;
    using global::Microsoft.AspNetCore.Razor.Runtime;
    using global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;

    #line default
    /// <summary>
    /// Records a SHA1 checksum and the path of the source view, so the hosting layer can tie this
    /// class to the .cshtml file it renders.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ba754a78c235c9cd971e4a3909eea49653845d09", @"/Areas/POS/Views/HelpDesk/Index.cshtml")]
    public class Areas_POS_Views_HelpDesk_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Static and shared by every render: the src attribute of the CardStatus.js script tag,
        /// kept with its "~/" prefix so the URL resolution tag helper can rewrite it to an
        /// application-relative path. It is emitted with double quotes.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("src", new global::Microsoft.AspNetCore.Html.HtmlString($@"~/js/CardStatus.js"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        /// <summary>
        /// Holds the tag helper context currently open. Begin sets it and End restores the outer
        /// one, so it is only valid between a paired Begin and End.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        /// <summary>
        /// Runs every tag helper added to the current execution context against that element's
        /// output.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        /// <summary>
        /// Stays null until the scope manager is first read, so a render that uses no tag helper
        /// never builds one.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// Builds the scope manager on first use and reuses it after that for the same page
        /// instance.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // Created lazily because it needs the page's own StartTagHelperWritingScope and
                // EndTagHelperWritingScope methods as delegates.
                if (__backed__tagHelperScopeManager == null)
                {
                    // The two delegates let the manager redirect page writes into a buffer while a
                    // tag helper's child content is captured, then switch writing back.
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                // Each later access returns the same instance, so Begin and End calls pair up on
                // one stack of scopes.
                return __backed__tagHelperScopeManager;
            }
        }
        /// <summary>
        /// The URL resolution tag helper for the script element, created fresh by CreateTagHelper
        /// on each render in ExecuteAsync.
        /// </summary>
        private global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper;
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page in one pass. Literal chunks go out unencoded and in order, with
        /// one tag helper block between them for the CardStatus.js script tag. No model or ViewData
        /// value is read.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\r\n");
            // Setting Layout makes this output the body of the shared layout page, so scripts and
            // elements defined there are available to the inline scripts below.
            Layout = "~/Views/Shared/_Layout.cshtml";
            // Styles the accordion headers, the result tables and the search row. The :after rules
            // add a marker to each header, and the .active rule changes that marker once
            // myFunction has added "active" to the header. The .paneluser rule collapses a panel
            // with zero max-height, but the panels on this page open and close through the w3-show
            // and w3-hide classes.
            WriteLiteral("\r\n\r\n<style type=\"text/css\">\r\n    .accordionuser {\r\n        background-color: #2a3139;\r\n        color: #fff;\r\n        cursor: pointer;\r\n        width: 100%;\r\n        transition: 0.4s;\r\n    }\r\n\r\n    .divGeneralInformation {\r\n        margin-bottom: 20px;\r\n    }\r\n\r\n    .accordionuser + div {\r\n        margin-bottom: 20px;\r\n        border-radius: 0 0 5px 5px;\r\n    }\r\n\r\n    .active, .accordionuser:hover {\r\n        background-color: transparent !important;\r\n    }\r\n\r\n    .accordionuser:after {\r\n        content: \'\\002B\';\r\n        content: \'\\25BC\';\r\n        color: var(--q-green);\r\n        font-weight: bold;\r\n        margin-left: 5px;\r\n        transition: transform 2.0s ease-out;\r\n        transform: rotateX(180);\r\n    }\r\n\r\n    .active:after {\r\n        content: \'\\2212\';\r\n        content: \'\\25B2\';\r\n    }\r\n\r\n    .paneluser {\r\n        padding: 0 0px;\r\n        background-color: transparent;\r\n        max-height: 0;\r\n        overflow: hidden;\r\n        transition: max-height 0.2s ease-out;\r\n        margin-top: 10px;\r\n    }\r\n\r\n  ");
            // Table inputs and buttons size themselves with width:auto. The .searchCityList box
            // sits above other content through its z-index of 9999, and disabled text inputs get a
            // dark background.
            WriteLiteral(@"  tr td input[type=text], tr td input[type=button], tr td [type=number], optgroup {
        width: auto;
    }

    .line {
        border: groove 1px grey;
    }

    div .searchCityList {
        position: relative;
        z-index: 9999;
        background-color: transparent;
        border: solid 2px grey;
        color: white;
        padding: 10px 5px;
        border-radius: 0 5px 0 5px;
    }

    input[type=""text""]:disabled {
        background: #555;
    }

    tr td .addDocument, tr td .add {
        color: #87b331;
    }

    tr td i {
        outline: outset 1px grey;
        outline-offset: 5px;
        cursor: pointer;
        margin: 2px 8px;
    }

        tr td i:hover {
            outline: inset 1px #87b331;
            outline-offset: 5px;
            cursor: pointer;
        }

    tr td .del {
        color: #f00;
    }

    .specialNote {
        position: relative;
        left: 0px;
        font-size: 11px;
        color: var(--q-warning)");
            // Closes the style block. #divHO is pinned at half the width of its positioned
            // container, and #tblVehicleDetails, the id both result tables use, collapses cell
            // borders and centres its text.
            WriteLiteral(@";
        word-spacing: 1px;
        font-family: Oswald;
        letter-spacing: 1px;
    }

    #txtMobileNumber:before {
    }

    #divHO {
        position: absolute !important;
        left: 50% !important;
    }

    .divGeneralInformation span {
        color: var(--q-green) !important;
    }

    th {
        color: var(--q-green);
        border: 0px groove #3c6f82;
        border-width: 3px;
        font-size: 12px;
    }

    tr {
        background-color: #1f1f1e;
        font-size: 12px;
    }

    td {
        border: 0px groove #3c6f82;
        border-width: 3px;
        font-size: 12px;
    }

    #tblVehicleDetails {
        border-collapse: collapse;
        text-align: center;
    }
</style>
");
            // Opens a tag helper scope for a script element with both start and end tags. The long
            // string is the unique id of this block, and the empty async lambda is its child
            // content, since the tag has no body.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "ba754a78c235c9cd971e4a3909eea49653845d096127", async() => {
            }
            );
            // The helper has no properties to set here. It only rewrites URL attributes such as
            // the "~/" src added next.
            __Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.Razor.TagHelpers.UrlResolutionTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_Razor_TagHelpers_UrlResolutionTagHelper);
            // Attaches the src attribute so the runner can resolve it before the tag is written.
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_0);
            // Runs every tag helper in the context. After this the Output holds the tag with a
            // resolved src.
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // Child content is rendered only when no helper replaced it. Skipping this would drop
            // the element's body, although here that body is empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                // Invokes the empty child-content lambda and stores its result as the element's
                // content.
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            // Writes the finished script tag, with its resolved src, into the page at this point,
            // before the inline scripts that follow.
            Write(__tagHelperExecutionContext.Output);
            // End closes the scope opened by Begin and returns the enclosing context, which is
            // null here because the block is not nested.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            // Declares the page-wide connection and readCardNo, then wires the page once the DOM
            // is ready. Initialized(2) is called first. When localStorage "isStart" is "1",
            // #divPOSOpBegin is emptied. The Search button runs HelpDeskGet only after
            // IsValidControl returns true, and the result area stays hidden until a search returns
            // an account. myFunction toggles a panel by the id passed in and marks the clicked
            // header.
            WriteLiteral("\r\n<script type=\"text/javascript\">\r\n    var connection; var readCardNo = 0;\r\n    $(document).ready(function () {\r\n        Initialized(2);\r\n        var showDiv = localStorage.getItem(\"isStart\");\r\n        if (showDiv == \"1\") {\r\n            $(\"#divPOSOpBegin\").empty();\r\n        }\r\n\r\n        $(\"#txtAccountNo\").focus();\r\n        $(\"#btnSave\").on(\"click\", function () {\r\n            if (IsValidControl() == true) {\r\n                HelpDeskGet();\r\n            }\r\n        });\r\n        $(\"#divHelpDesk\").hide();\r\n    });\r\n\r\n\r\n    //------------------------- Expandible  division\r\n    function myFunction(id, element, openStat = false) {\r\n        var x = document.getElementById(id);\r\n        if (openStat == true) {\r\n            if (x.className.indexOf(\"w3-show\") == -1) {\r\n                x.className = x.className.replace(\" w3-hide\", \" \");\r\n                x.className += \" w3-show\";\r\n                element.className += \" active\";\r\n            }\r\n        } else {\r\n\r\n            if (x.className.indexOf(\"w3-show\") == -1) {\r\n   ");
            // With openStat false, myFunction flips the panel. For example, "w3-container w3-hide"
            // becomes "w3-container  w3-show" and the header gains " active", and a second click
            // swaps w3-show back to w3-hide. The search strings carry a leading space, so a class
            // at the very start of className is not matched. GetCardValue reads data[0].Message
            // and branches on the text before the first "/". Codes "0", "1" and "3" clear the
            // search box and reset the dropdown to -Select-.
            WriteLiteral(@"             x.className = x.className.replace("" w3-hide"", "" "");
                x.className += "" w3-show"";
                element.className += "" active"";
            } else {
                x.className = x.className.replace("" w3-show"", "" w3-hide"");
                element.className = element.className.replace("" active"", "" "");
            }
        }
    }



    //-------------------------Get Smart Card Value---------------------
    function GetCardValue(data) {
        if (data[0].Message.split(""/"")[0] == ""0"") {
            $(""#txtSearch"").val("""");
            $(""#ddlSearch"").val(0);
        }
        else if (data[0].Message.split(""/"")[0] == ""1"") {
            $(""#txtSearch"").val("""");
            $(""#ddlSearch"").val(0);
        }
        else if (data[0].Message.split(""/"")[0] == ""2"") {
            readCardNo = (data[0].Message.split(""/"")[1].split(""_"")[1] == """" || data[0].Message.split(""/"")[1].split(""_"")[1] == undefined ? 0 : data[0].Message.split(""/"")[1].split(""_"")[1]);           ");
            // For code "2", the card number is the text after the first "_" in the part after "/".
            // For example, Message "2/AB_1234" sets #txtSearch to "1234" and #ddlSearch to 1 (Card
            // ID). A missing or empty part gives 0. The search itself is not started here. The
            // markup that follows opens the page container with its heading and the search row.
            WriteLiteral(@" 
            $(""#txtSearch"").val(readCardNo);
            $(""#ddlSearch"").val(1);
            //HelpDeskGet();
        }
        else if (data[0].Message.split(""/"")[0] == ""3"") {           
            $(""#txtSearch"").val("""");
            $(""#ddlSearch"").val(0);
        }
    }

</script>

<div class=""q-container"">
    <div id=""viewGridData"">
        <div>
            <div class=""heading"">
                <div class=""w3-row"">
                    <div class=""w3-col s4 w3-animate-zoom"">
                        <div id=""heading""><strong>Help Desk</strong></div>
                    </div>
                    <div class=""w3-col s8 w3-right-align"">
                    </div>
                </div>
            </div>

            <br />
            <div class=""w3-row"">
                <div class=""w3-col s1"">
                    <label>Search With<span style=""color:red;"">*</span></label>
                </div>
                <div class=""w3-col s2"">
                    <select id=""ddlS");
            // The dropdown values are the ddlId codes sent to the server: 1 searches by card id
            // and 2 by vehicle number. Value 0 is the placeholder that IsValidControl rejects.
            // #btnSave is labelled Search and runs the lookup. #divHelpDesk scrolls inside a 400px
            // box.
            WriteLiteral(@"earch"" style=""width:150px;"">
                        <option value=""0"">-Select-</option>
                        <option value=""1"">Card ID</option>
                        <option value=""2"">Vehicle No</option>
                    </select>
                </div>

                <div class=""w3-col s1"">
                    <label id=""lblSearch""></label>
                </div>
                <div class=""w3-col s3"">
                    <input type=""text"" id=""txtSearch"" autocomplete=""off"" style=""width:190px;"" />
                </div>

                <button type=""button"" id=""btnSave"" class=""btnSave"" title=""Save Data""><i class=""fa fa-floppy-o""></i>Search</button>
            </div>
            <br />
            <div>
            </div>

            <div id=""divHelpDesk"" style=""height:400px;overflow-y:scroll;"">
                <!--------USER Account Detail GENERAL INFORMATION--------------------------------------------->
                <div class=""divGeneralInformation"">
                    ");
            // The user and account panel starts open, with w3-show on the panel and active on its
            // header, while the other two panels start hidden. Its spans are empty placeholders
            // that HelpDeskGet fills by id, so renaming an id here breaks the fill.
            WriteLiteral(@"<button type=""button"" onclick=""myFunction('general',this)"" class=""w3-left-align accordionuser active"">User and Account Detail <span style=""color:red;""></span></button>
                    <div id=""general"" class=""w3-container w3-show"" style=""border: solid 1px grey; border-top: none; height: 208px"">

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Sex"">
                                            <div class=""w3-col s4"">
                                                <label>Owner Name:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblOwnerName""></span>
                                            </div>
                                     ");
            // Card number slot, filled from AccountDetail[0].CardID.
            WriteLiteral(@"   </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Dob"">
                                            <div class=""w3-col s4"">
                                                <label>Card No:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblCardNo""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3");
            // Account open date slot. HelpDeskGet shows the date with the "T" turned into a space
            // and the fractional seconds removed.
            WriteLiteral(@"-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere MobileNumber"">
                                            <div class=""w3-col s4"">
                                                <label>A/C Open Date:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblACOpenDate""></span>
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
                                        <div class=""draghere A");
            // Second row of the account panel, starting with the account type slot.
            WriteLiteral(@"ccountType"">
                                            <div class=""w3-col s4"">
                                                <label>Account Type:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblAccountType""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Card Type"">
                                            <div class=""w3-col s4"">
                                                <label>Card Type</label>
                                            </div>
    ");
            // Card type and current balance slots. The balance is shown as the server sends it,
            // with no formatting.
            WriteLiteral(@"                                        <div class=""w3-col s8"">
                                                <span id=""lblCardType""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Exp. Date"">
                                            <div class=""w3-col s4"">
                                                <label>Current Balance:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblCurrentBalance""></span>
                                            </div>
          ");
            // Closes the second row and starts the third with the vehicle class slot.
            WriteLiteral(@"                              </div>
                                    </div>
                                </div>
                            </div>
                        </div>

                        <div class=""w3-row"">
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Vehicle Class"">
                                            <div class=""w3-col s4"">
                                                <label>Vehicle Class:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblVehicleClass""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
     ");
            // Vehicle number slot, filled from AccountDetail[0].VehicleNumber.
            WriteLiteral(@"                       </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Vehicle Number"">
                                            <div class=""w3-col s4"">
                                                <label>Vehicle Number</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblVehicleNumber""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
        ");
            // Account status slot, filled from AccountDetail[0].Accountstatus.
            WriteLiteral(@"                                <div class=""draghere VehiclePhotoPath"">
                                            <div class=""w3-col s4"">
                                                <label>Account Status</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblAccountStatus""></span>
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
                                        <div class=""draghere Mobile No"">
                                            <div class=""w");
            // Fourth row with the mobile number slot, filled from MobileNumber.
            WriteLiteral(@"3-col s4"">
                                                <label>Mobile No:</label>
                                            </div>
                                            <div class=""w3-col s8"">
                                                <span id=""lblMobileNo""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <div class=""w3-third"">
                                <div class=""w3-row"">
                                    <div class=""drophere"">
                                        <div class=""draghere Email Id<"">
                                            <div class=""w3-col s4"">
                                                <label>Email Id</label>
                                            </div>
                                            <div class=""w3-col s8"">
             ");
            // Email slot, filled from AccountDetail[0].Email.
            WriteLiteral(@"                                   <span id=""lblEmailId""></span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>
");
            // The card issue and recharge panel toggles the element with id "document". Its
            // #divPassdetail is emptied and rebuilt as a table on each successful search.
            WriteLiteral(@"                        </div>

                    </div>
                </div>


                <!-----------USER Pass detail------------------------------------------------------------------>
                <div class=""divGeneralInformation"">
                    <button type=""button"" onclick=""myFunction('document',this)"" class=""w3-left-align accordionuser"">Card Issue/Recharge detail <span style=""color:red;""></span></button>
                    <div id=""document"" class=""w3-container w3-hide"" style=""border:solid 1px grey; border-top:none;"">
                        <div id=""divPassdetail""></div>
                    </div>
                </div>


                <!--------USER Total transaction--------------------------------------------------------------->
                <div class=""divGeneralInformation"">
                    <button type=""button"" onclick=""myFunction('userAddress',this)"" class=""w3-left-align accordionuser"">Total Transactions</button>
                    <div id=""userAdd");
            // The transactions panel holds #divTransactionsdetail, which is rebuilt the same way.
            // The second script keeps #lblSearch in step with the dropdown, so validation messages
            // can name the chosen field. IsValidControl checks the dropdown first and stops at the
            // first failure, moving focus to the field in error.
            WriteLiteral(@"ress"" class=""w3-container w3-hide"" style=""border:solid 1px grey; border-top:none;"">
                        <div id=""divTransactionsdetail""></div>
                    </div>
                </div>
            </div>
        </div>
    </div>

</div>

<script type=""text/javascript"">
    // ----Change the Label text according Search With Dropdown.--------------------------------
    $(""#ddlSearch"").on('change', function () {
        var ddlValue = $(""#ddlSearch"").val();
        switch (ddlValue) {
            case '0': $(""#lblSearch"").text(""""); break;
            case '1': $(""#lblSearch"").text(""Card ID""); break;
            case '2': $(""#lblSearch"").text(""Vehicle No""); break;
        }
    });


    function IsValidControl() {
        var status = true;
        if (status == true) {
            if ($(""#ddlSearch"").val() == ""0"") {
                Message(""Search with required"", ""alert"", 3000); $(""#ddlSearch"").focus(); status = false;
            }
            else {
                s");
            // An empty search box yields a message built from the label text, for example "Card ID
            // required". encodeText HTML-escapes any value by setting it as text on a detached div
            // and reading back its markup, so numbers and strings alike become table text rather
            // than tags. HelpDeskGet posts the dropdown code and the search text as form fields,
            // shows the loaders and disables #btnSaveDetail before sending, and allows a timeout
            // of 1,000,000 ms.
            WriteLiteral(@"tatus = true;
            }
            if (status == true) {
                if ($(""#txtSearch"").val() == """") {
                    Message("""" + $(""#lblSearch"").text() + "" required"", ""alert"", 3000); $(""#txtSearch"").focus(); status = false;
                }
                else {
                    status = true;
                }
            }
        }
        return status;
    }


    function encodeText(value) {
        return $(""<div>"").text(String(value)).html();
    }


    function HelpDeskGet() {
        var ddlId = $(""#ddlSearch"").val();
        var ddlVal = $(""#txtSearch"").val();
        $.ajax({
            type: 'POST',
            url: '/POS/HelpDesk/GetHelpDesk',
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            timeout: 1000000,
            async: true,
            beforeSend: function () { $(""#loader"").show(); $("".loader"").show(); $(""#myModal"").hide(); $('#btnSaveDetail').attr(""disabled"", true); },
            data: ({ 'ddlId': ddlId, 'ddlVal': ddlVal }),
            success: function (Re");
            // The reply must be JSON with AccountDetail, PassDetail and TrxnDetail arrays. Only
            // AccountDetail[0] is shown, and an empty AccountDetail counts as no result. The
            // labels are set with .text(), so values are shown as text and not parsed as HTML.
            WriteLiteral(@"sult) {
                if (Result.AccountDetail.length != 0) {
                    $(""#divHelpDesk"").show();
                    $(""#lblAccountNo"").text(Result.AccountDetail[0].AccountNo);
                    $(""#lblOwnerName"").text(Result.AccountDetail[0].UserName);
                    $(""#lblCardNo"").text(Result.AccountDetail[0].CardID);
                    $(""#lblACOpenDate"").text((Result.AccountDetail[0].AccountOpendate).replace(""T"", "" "").split(""."")[0]);
                    $(""#lblAccountType"").text(Result.AccountDetail[0].AccountType);
                    $(""#lblCardType"").text(Result.AccountDetail[0].CardType);
                    $(""#lblCurrentBalance"").text(Result.AccountDetail[0].CurrentBalance);
                    $(""#lblVehicleClass"").text(Result.AccountDetail[0].VehicleClass);
                    $(""#lblAccountStatus"").text(Result.AccountDetail[0].Accountstatus);
                    $(""#lblMobileNo"").text(Result.AccountDetail[0].MobileNumber);
                    $(""#lblEmailId"").te");
            // The pass table is built as one string. It starts with a header row, and the old
            // table is cleared first so repeated searches don't stack. count supplies the serial
            // column from 1 upward, one row per PassDetail entry.
            WriteLiteral(@"xt(Result.AccountDetail[0].Email);
                    $(""#lblVehicleNumber"").text(Result.AccountDetail[0].VehicleNumber);

                    $(""#divPassdetail"").empty();
                    var table = `<table style=""width:100%;"" id=""tblVehicleDetails"">
                          <tr>
                                <th>Sr No.</th>
                                <th>Type</th>
                                <th>Payment Mode</th>
                                <th>Date</th>
                                <th>Amount</th>
                            </tr>`;
                    var count = 1;
                    for (var rows = 0; rows < Result.PassDetail.length; rows++) {
                        table = table + ` <tr>
                                            <td>` + count++ + ` </td>
                                            <td>` + encodeText(Result.PassDetail[rows].AccountType) + ` </label> </td>
                                            <td>` + (Result.PassDetail[rows].PMethodID == 1 ? ""Cash""");
            // A PMethodID of exactly 1 shows "Cash" and any other value shows "Sundry". AddedDate
            // is trimmed the same way as the open date, so "yyyy-MM-ddTHH:mm:ss.fff" shows as
            // "yyyy-MM-dd HH:mm:ss". The string is then appended in one step.
            WriteLiteral(@" : ""Sundry"") + ` </label> </td>
                                            <td>` + encodeText(Result.PassDetail[rows].AddedDate.replace(""T"", "" "").split(""."")[0]) + ` </td>
                                            <td>` + encodeText(Result.PassDetail[rows].PaidAmount) + ` </td>
                                            </tr> `;
                    }
                    table + `  </table>`;
                    $(""#divPassdetail"").append(table);

                    $(""#divTransactionsdetail"").empty();
                    var table = `<table style=""width:100%;"" id=""tblVehicleDetails"">
                          <tr>
                                <th>Sr No.</th>
                                <th>Card No</th>
                                <th>Transaction No.</th>
                                <th>Transaction Date Time</th>
                                <th>Lane</th>
                                <th>Vehicle No.</th>
                                <th>MOP</th>
                                <th>Total P");
            // The transaction table is rebuilt the same way from TrxnDetail, with the serial
            // counter starting again at 1. Every cell but the serial number goes through
            // encodeText.
            WriteLiteral(@"aid Amount</th>
                            </tr>`;
                    var count = 1;
                    for (var rows = 0; rows < Result.TrxnDetail.length; rows++) {
                        table = table + ` <tr>
                                            <td>` + count++ + ` </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].SmartCardNo) + ` </label> </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].HTransactionNumber) + ` </label> </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].TDateTime.replace(""T"", "" "").split(""."")[0]) + ` </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].LaneID) + ` </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].VehicleNumber) + ` </td>
                                            <td>` + encodeText(Result.TrxnDetail[rows].MOP) + ` </td>
                                            <td>` + (Result.TrxnDetail[rows].ATTRIBUTE_6 == nu");
            // A null ATTRIBUTE_6 gives an empty paid-amount cell. When no account comes back, the
            // loader is hidden, a message is shown and the results are hidden. complete always
            // hides the loader, and a failed request also hides the result area, leaving earlier
            // tables in the DOM but out of view.
            WriteLiteral(@"ll ? """" : encodeText(Result.TrxnDetail[rows].ATTRIBUTE_6)) + ` </td>
                                            </tr> `;
                    }
                    table + `  </table>`;
                    $(""#divTransactionsdetail"").append(table);
                    $("".loader"").hide();
                }
                else {
                    $("".loader"").hide();
                    Message(""No data found"", alert);
                    $(""#divHelpDesk"").hide();
                }
            },
            complete: function () {
                $("".loader"").hide();
            },
            error: function (data, status, jqXHR) {
                $("".loader"").hide();
                $(""#divHelpDesk"").hide();
            }
        });
    }

</script>");
        }
        #pragma warning restore 1998
        /// <summary>
        /// Set when the page is activated, through the inject attribute. The private setter keeps
        /// other code from replacing it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Injected URL helper. This page builds its one server URL as a literal in script rather
        /// than through it.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        /// <summary>
        /// Injected view component helper, set at activation like the other injected properties.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Injected JSON helper, set at activation along with the others.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Injected HTML helper typed to dynamic to match the page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
