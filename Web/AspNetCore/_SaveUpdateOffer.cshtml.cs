/*
 * Renders the admin form for adding or editing a fare offer as fixed HTML, CSS and JavaScript,
 * with no model data. ExecuteAsync writes one literal stream, broken only by empty attribute
 * writes. In the browser, the first ready handler fills the dropdowns, shows or hides the
 * dependent fields as the discount method changes, and wires Save so that IsValidControlOffer runs
 * before SaveUpdateOffers. DisplayEditData fills the same controls from a joined header and detail
 * query. It also puts the pre-edit row in localStorage, which SaveUpdateOffers reads back and
 * removes when it posts the change history.
 */
#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    /// <summary>
    /// Links this class to the Fare view under the Admin area through a SHA1 checksum of that
    /// view's source, which the Razor hosting layer can compare against the file. Because the base
    /// is RazorPage&lt;object&gt;, the page has no typed model, and every value on the form is set
    /// by the emitted scripts.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"6cd9c6bec8af6f47a27250c8bedb2ea19cb25522", @"/Areas/Admin/Views/Fare/_SaveUpdateOffer.cshtml")]
    public class Areas_Admin_Views_Fare__SaveUpdateOffer : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<object>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole response without awaiting anything, which is why warning 1998 is
        /// switched off around it. Output order is exactly the order of these calls, and several
        /// literals end in the middle of a word or attribute and continue in the next call, such as
        /// the CSS border property and the 'dragher'/'e' class name. Reordering, splitting or
        /// joining calls without keeping those seams produces broken markup.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Opens with an HTML comment header and then the page styles. The .content panel
            // (220px wide) and the .contentpayment panel (150px wide) are the vehicle class and
            // payment mode popups. Their overflow is hidden, so the max-height given inline
            // further down is what actually limits how much of the list shows.
            WriteLiteral("<!-----------------------------------------------------------------------------------------------\r\n      Company                           : Sample Company\r\n      Page Name\t\t\t                : _SaveUpdateOffer.cshtml\r\n      Description\t                    : Fare offer configuration.\r\n      Created By\t\t\t\t\t    : Sample Author\r\n      Page                              :\r\n  ----------------------------------------------------------------------------------------------->\r\n\r\n<style type=\"text/css\">\r\n.tablerow { display: table-row; border-bottom: 1px solid #e5e2e2;}\r\n .collapsible {background-color: #777;color: grey;cursor: pointer;width: 90%;border: none;text-align: left;outline: none;font-size: 14px;    }\r\n  #ddlClasslist button, #ddlPaymentList button { background-color: transparent; }\r\n .active, .collapsible:hover {background-color: #555; }\r\n .content {width: 220px;padding: 0px 5px;height: 4510px;overflow: hidden;transition: max-height 0.5s ease-out;border-radius: 5px; border-top:outset 2px gray;bor");
            // This verbatim literal doubles every quote. The ready handler hides both
            // discount-method value containers until a method is picked. The reset hook defers
            // SetCurrentDateTime with setTimeout so that it runs after the browser has restored
            // the default values, which would otherwise leave the date and time boxes empty.
            // Method values take the form 'ID-group': '0' hides everything, '1-37' builds a
            // week-day multiselect, and '2-37' shows the POS user list. Times are zero-padded with
            // slice(-2): an hour of 9 gives '09', and 14 gives '014', which slices to '14'.
            WriteLiteral(@"der-left:outset 3px gray; background-color:var(--q-sidebar);}
 .content label { width: auto; margin-right: 0px; }
 .content  input[type=checkbox] { margin: 10px 8px; padding: 0px 5px; transform: scale3d(1.4,1.4,1.4); cursor: pointer;    }
 .contentpayment { width: 150px; padding: 0px 5px; height: 450px; overflow: hidden; transition: max-height 0.5s ease-out; border-radius: 5px; border-top:outset 2px gray;border-left:outset 3px gray;background-color:var(--q-sidebar);}
 .contentpayment label { width: auto; margin-right: 0px; }
 .contentpayment input[type=checkbox] { margin: 10px 8px; padding: 0px 5px; transform: scale3d(1.4,1.4,1.4); cursor: pointer; }
 .line {border: groove 1px grey; }  
 #divHO {position:absolute !important; left:50% !important; margin-bottom : 5px !important;  } 
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        GetCurrentPageName();
        $("".divPosUserValue"").hide();
         $("".divddlDiscountTypeValue"").hide();
        $('form').on('reset', function (e) { setTimeout(function () { SetCurrentDateTime(); }) });
        FormSaveMode();
        $(document).on(""keypress"", function (e) {
            if (e.key == ""Esc"") {
                var coll = document.getElementsByClassName(""collapsible"");
                coll.each(function () {
                    this.classList.toggle(""active"");
                    var content = this.nextElementSibling;
                    if (content.style.maxHeight) {
                        content.style.maxHeight = null;
                        this.innerHTML = ""Click to show <i class='fa fa-eye' style='text-align:right;'></i>"";
                    }
                });


            }
        });
        $(""#ddlDiscountMethod"").on(""change"", function () {
            $("".divddlDiscountTypeValue"").show();
            $("".divPosUserValue"").hide();
            if (this.value == ""0"") {
                $("".divddlDiscountTypeValue"").hide();
                $("".ddlDiscountTypeValue"").val(0);
            }
            else if (this.value == ""1-37"") {
                $("".divPosUserValue"").hide();
               BindComboDays(""ddlDiscountTypeValue"");               
               multiDropdownWithCheckbox('ddlDiscountTypeValue');// Call this
                    function multiDropdownWithCheckbox(elementName) {
                        $(""#"" + elementName).multiselect({
                            columns: 1,
                            placeholder: 'Select ',
                            search: true,                            
                            searchOptions: {
                                'default': 'Search '
                            },
                            selectAll: true
                        });
                }
                    
            }
            else if (this.value == ""2-37"") {
                $("".divddlDiscountTypeValue"").hide();
                $("".ddlDiscountTypeValue"").val(0);
                $("".divPosUserValue"").show();
                BindDDL(""ddlPosUserValue"", ""posuser"");
                
            }
        });
        var today = new Date();
        document.getElementById(""txtFromHours"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        document.getElementById(""txtToHours"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        BindTwoColumn(""ddlDiscountType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID=16 AND Active = 1 AND isApproved = 1"");
        BindTwoColumn(""ddlDiscountType"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID=16 AND Active = 1 AND isApproved = 1"");
        BindTwoColumn(""ddlDiscountMethod"", ""MTTTID,TypeID,Description"", ""MTollXperTTableType"", ""TypeID=37 AND Active = 1 AND isApproved = 1"");
        BindDDL(""ddlDiscountType"", ""tollxpert"", 16, true);
        BindDDL(""ddlDiscountMethod"", ""tollxpert"", 37, true);
        $(""#btnSave"").on(""click"", function () {
            if (IsValidControlOffer() == true) {
                SaveUpdateOffers();
            }
        });
        ShowVehicleClass();
        ShowPaymentMode();
        $(document).on('click', 'input[id=chkVehicleSelect]', function (event) {
            var chechbox = $(""#tblVehicle input[name*=chkVehicle_]"");
            if (event.currentTarget.value == ""on"") {
                for (var i in chechbox) {
                    chechbox[i].checked = event.currentTarget.checked;
                }

            }
        });

        $(document).on('click', 'input[id=chkPaymentSelect]', function (event) {
            var chechbox = $(""#tblPaymentMode input[name*=chkPaymentSelect_]"");
            if (event.currentTarget.value == ""on"") {
                for (var i in chechbox) {
                    chechbox[i].checked = event.currentTarget.checked;
                }

            }
        });
    });



  //  Shortcut Keys Code for exit popup of Payment Mode ...............................
    document.addEventListener('keyup', function (e) {
        switch (e.keyCode) {
            case 27: //Key:Esc (Close active popup)
                if ($(""#contentpayment"").css(""display"", ""block"")) {
                    $(""#contentpayment"").css(""display"", ""none"");
                }
                break;
        }
    });

    // Shortcut Keys Code for exit popup of  Vehicle Class.............................
    document.addEventListener('keyup', function (e) {
        switch (e.keyCode) {
            case 27: //Key:Esc (Close active popup)
                if ($(""#content"").css(""display"", ""block"")) {
                    $(""#content"").css(""display"", ""none"");
                }
                break;
        }
    });






    //auto complete js
    function MultiSelect(controlId, dataSource, value, text) {
        if (value == undefined)
            value = 'value';
        if (text == undefined)
            text = 'text';

        $(controlId).magicsearch({
            dataSource: dataSource,
            fields: text, //['projectName', 'code'],
            id: value, //'id',
            format: '%' + text + '%', // '%projectName% · %code%',
            multiple: true,
            multiField: text,
            multiStyle: {
                space: 5,
                width: 80
            },
            dropdownBtn: true,

        });
    }


</script>
<div class=""heading"">
    <div class=""w3-row"">
        <div class=""w3-col s4"">
            <form action=""/"" method=""post"" id=""frmOfferConfig2""");
            // With a value count of zero, this pair writes only the prefix and the suffix, so the
            // form gets an empty class attribute. The two numbers are the positions of the prefix
            // and the suffix in the view source.
            BeginWriteAttribute("class", " class=\"", 8020, "\"", 8028, 0);
            EndWriteAttribute();
            // The heading form holds only the title and three icons that switch the drag-and-drop
            // layout editor, and the reset icon starts out hidden. Below it sit the message box,
            // closed through Hide(), and the start of the main offer form.
            WriteLiteral(@">
                <label class=""HeadTitle w3-margin-right""><strong>Add New Fare Offer</strong></label>
                <label type=""label"" id=""btnUpdateUI"" class=""update fa fa-floppy-o w3-animate-left w3-large"" title=""Update controls position""></label>
                <label type=""label"" id=""btnEditUI"" style=""display:inline-block"" class=""edit fa fa-pencil-square w3-animate-left w3-large"" title=""Change controls position with drag and drop""></label>
                <label type=""label"" id=""btnResetUI"" class=""reset fa fa-refresh w3-animate-left w3-large"" style=""display:none;"" title=""Reset form in default view""></label>
            </form>
        </div>
        <div class=""w3-col s8 w3-right-align"">
            <span><a href=""/Admin/Fare/Offer"">< Back to List</a></span>
        </div>
    </div>
</div>

<!-- model contents ----------------------------->
<div id=""showUIModal""></div>
<!---------------------------------------------------------->
<!------------------------------------------------------------->

<div class=""row"">
    <div class=""col-md-4"">
        <div id=""divMessage"" class=""alert"">
            <span class=""closebtn"" onclick=""Hide()"">&times;</span>
            <label id=""lblMessage"" />
        </div>
        <form method=""post""");
            // asp-controller and asp-action are written out as ordinary empty attributes. Nothing
            // on this path turns them into a form action, and saving goes through script instead
            // of a form post.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 9305, "\"", 9322, 0);
            EndWriteAttribute();
            BeginWriteAttribute("asp-action", " asp-action=\"", 9323, "\"", 9336, 0);
            EndWriteAttribute();
            // The hidden txtStatus holds the record ID: 0 for a new offer, or the edited row's ID
            // once DisplayEditData has run. SaveUpdateOffers sends it as ID, and CheckValidDate
            // sends it as mode.
            WriteLiteral(" id=\"frmOfferConfig\"");
            BeginWriteAttribute("class", " class=\"", 9357, "\"", 9365, 0);
            EndWriteAttribute();
            WriteLiteral(@">
            <div class=""w3-container w3-row"">
                <input type=""hidden"" class=""txtStatus"" id=""txtStatus"" value=""0"" />
            </div>

            <div class=""w3-container""");
            // The container gets an empty id attribute, and the first layout row holds the scheme
            // name. Each cell is a drophere/draghere pair that the layout editor can move, and
            // some cells are deliberately left empty as drop targets.
            BeginWriteAttribute("id", " id=\"", 9559, "\"", 9564, 0);
            EndWriteAttribute();
            WriteLiteral(@"></div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">
                                    <label>Scheme Name</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""discountType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtSchemename""");
            // The scheme name starts empty. A keypress handler bound in the second script block
            // limits which characters can be typed. Validation then requires the box to be
            // non-empty and not made only of spaces.
            BeginWriteAttribute("value", " value=\"", 10239, "\"", 10247, 0);
            EndWriteAttribute();
            WriteLiteral(@" />
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4"">

                                </div>
                                <div class=""w3-col s8"">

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
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                   ");
            // The discount type select starts with a '-select-' entry of value 0 and is
            // repopulated by the bind calls in the ready handler. The discount type change handler
            // splits the selected value on '-' and reads the first part, so bound options are
            // expected in the 'type-group' form.
            WriteLiteral(@" <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere discountType"">
                                <div class=""w3-col s4"">
                                    <label>Discount Type</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""discountType"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <select id=""ddlDiscountType"">
                                        <option value=""0"">-select-</option>
                                        <option value=""1"">INDIA</option>
                                    </select>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                  ");
            // The typeValue cell is hidden by the second ready handler until a discount type is
            // chosen, and its label text then becomes Trip, Percentage or Fixed. The amount box
            // calls SetMaxLength(1,100,this) on each key-up and accepts digits only through
            // validNumber.
            WriteLiteral(@"      <div class=""drophere"">
                            <div class=""draghere typeValue"">
                                <div class=""w3-col s4"">
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit"" id=""typeValue"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""text"" id=""txtTypeValue"" title=""type"" onkeyup=""SetMaxLength(1,100,this)"" />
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
            </div>
  ");
            // Payment mode has no select element. The eye icon toggles the #contentpayment popup,
            // whose checkboxes SaveUpdateOffers reads. That is why the payment mode dropdown check
            // in IsValidControlOffer is commented out.
            WriteLiteral(@"          <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row"">
                        <div class=""drophere"">
                            <div class=""draghere ddlPaymentMode"">
                                <div class=""w3-col s4"">
                                    <label>Payment Mode</label><span style=""color:red;"">*</span>
                                  
                                </div>
                                <div class=""w3-col s8"">                                  
                                    <i class=""fa fa-eye"" onclick=""contentpaymenthideshow()"" style=""text-align:right;""> Click to Show</i>
                                </div>
                            </div>
                        </div>
                    </div>
                </div>


                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""");
            // The Class cell works the same way and toggles the #content popup of vehicle class
            // checkboxes. IsValidControlOffer rejects a save unless at least one box whose name
            // starts with chkVehicle_ is checked.
            WriteLiteral(@"draghere  "">
                                <div class=""w3-col s4"">
                                    <label>Class</label><span style=""color:red;"">*</span>
                                </div>
                                <div class=""w3-col s8"">
                                    <i class=""fa fa-eye"" onclick=""contentvehiclehideshow()"" style=""text-align:right;""> Click to Show</i>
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
            </div>

            <div class=""contentpayment"" id=""contentpayment"" style=""max-height: 262px; position: absolute; z-index: 9999; right: 841px; top: 258px; display: none""> </div>
            <div ");
            // Both popups are absolutely positioned at fixed pixel offsets, sit above the page
            // with z-index 9999, and start hidden and empty. The calls to ShowVehicleClass and
            // ShowPaymentMode in the ready handler are what fill them. The From Date and To Date
            // inputs call CalculateValidDate on blur.
            WriteLiteral(@"class=""content"" id=""content"" style=""max-height: 367px; position: absolute; z-index: 9999; right: 396px; top: 261px; display: none ""> </div>
            <hr class=""line"" />
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere fromDate"">
                                <div class=""w3-col s4"">
                                    <label>From Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""fromDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtFromDate"" title=""From Date"" onblur=""CalculateValidDate('txtFromDate',this)"" />
                                </div>
                            </div>
                        </div>
     ");
            // To Date mirrors From Date. Both are date inputs, so their values are 'yyyy-mm-dd'
            // strings, which is the format the script builds for today's date when it checks
            // same-day times.
            WriteLiteral(@"               </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4 toDate"">
                                    <label>To Date</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""toDate"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""date"" id=""txtToDate"" title=""To Date"" onblur=""CalculateValidDate('txtToDate',this)"" />

                                </div>
                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                       ");
            // The From Hours time input is the value the same-day checks compare with the current
            // time and with To Hours.
            WriteLiteral(@"     <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere fromHours"">
                                <div class=""w3-col s4"">
                                    <label>From Hours</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""fromHours"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""time"" id=""txtFromHours""");
            // The empty value is replaced on ready and on form reset by the current time in
            // 'HH:MM' form.
            BeginWriteAttribute("value", " value=\"", 18225, "\"", 18233, 0);
            EndWriteAttribute();
            WriteLiteral(@" />

                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">
                                <div class=""w3-col s4 toHours"">
                                    <label>To Hours</label><span style=""color:red;"">*</span>
                                    <span class=""editIcon  fa fa-edit"" id=""toHours"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""time"" id=""txtToHours""");
            // To Hours receives the same initial value as From Hours. So on an untouched form,
            // both dates are today and both times are equal, and the 'to must be after from' check
            // in IsValidControlOffer rejects it until the user changes one of them.
            BeginWriteAttribute("value", " value=\"", 19013, "\"", 19021, 0);
            EndWriteAttribute();
            WriteLiteral(@" />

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
            </div>

            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere"" id=""Class"">
                                <div class=""w3-col s4 "">
                                    <label>Status</label>
                                </div>
                                <div class=""w3-col s8"">
                                    <input type=""radio"" name=""status"" value=""1"" checked=""checked"" />Active
                          ");
            // The status radios carry 1 for Active and 0 for InActive, and Active is checked by
            // default. SaveUpdateOffers sends the checked value as Active without quotes.
            // DisplayEditData checks the radio whose value comes from result column 14, mapping
            // false to 0 and anything else to 1.
            WriteLiteral(@"          <input type=""radio"" name=""status"" value=""0"" />InActive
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
                            <div class=""draghere""></div>
                        </div>
                    </div>
                </div>
            </div>
            <div class=""w3-row"">
                <div class=""w3-third"">
                    <div class=""w3-row "">
                        <div class=""drophere"">
                            <div class=""draghere approved"">
                                <div c");
            // The approved cell keeps only its edit icon and an empty label, and its checkbox is
            // commented out, so no approval value is collected or sent.
            WriteLiteral(@"lass=""w3-col s4"">
                                    <label></label><span style=""color:red;"">&nbsp;</span>
                                    <span class=""editIcon  fa fa-edit"" id=""approved"" onclick=""ShowModel(this)""></span>
                                </div>
                                <div class=""w3-col s8"">
                                    <!--<input type=""checkbox"" id="""" />Approved-->
                                </div>
                            </div>
                        </div>
                    </div>
                </div>
                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""draghere"">

                            </div>
                        </div>
                    </div>
                </div>

                <div class=""w3-third"">
                    <div>
                        <div class=""drophere"">
                            <div class=""dragher");
            // formActionButton starts empty. Whatever ends up there comes from outside this
            // markup, because none of the shown scripts writes into it. The second script block
            // begins below, after the form, so the selectors it runs immediately can find the
            // form's elements.
            WriteLiteral(@"e""></div>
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
                    <div class=""w3-col s8"">
                        <div id=""formActionButton""></div>
                    </div>
                </div>
            </div>
        </form>
    </div>

</div>

<script type=""text/javascript"">

    

    function contentpaymenthideshow() {
        var content = $(""#contentpayment"");

        if (content.css(""display"") === ""none"") {
            content.css(""display"", ""block"");
        } else {
            content.css(""display"", ""none"");
        }
    }



    /*---------------------------------------------------------------------------------------*/

    function contentvehiclehideshow() {
        var content = $(""#content"");
");
            // SetCurrentDateTime repeats the ready handler's padding logic. Month indexes start at
            // 0, so January becomes ('0'+1).slice(-2), which is '01'. The second ready handler
            // keeps typeValue hidden and switches its label on the first part of the discount type
            // value. For example, '2-16' splits to '2' and gives Percentage, while any part other
            // than 1 to 3 hides the cell.
            WriteLiteral(@"
        if (content.css(""display"") === ""none"") {
            content.css(""display"", ""block"");
        } else {
            content.css(""display"", ""none"");
        }
    }



    function SetCurrentDateTime() {
        var today = new Date();
        document.getElementById(""txtFromHours"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        document.getElementById(""txtToHours"").value = (('0' + today.getHours()).slice(-2) + ':' + ('0' + today.getMinutes()).slice(-2));
        document.getElementById(""txtFromDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);
        document.getElementById(""txtToDate"").value = today.getFullYear() + '-' + ('0' + (today.getMonth() + 1)).slice(-2) + '-' + ('0' + today.getDate()).slice(-2);

    }
    $(document).ready(function () {
       
        $("".typeValue"").hide();
        $(""#ddlDiscountType"").on('change', function () {
           ");
            // An exception in the change handler is shown through Message as an alert for 3000 ms.
            // The two keypress bindings run as soon as this script is parsed, not on ready, and
            // that works only because the inputs are already in the document above this block.
            WriteLiteral(@" try {
                var ddlValue = $(""#ddlDiscountType"").val().split(""-"");
                switch (ddlValue[0]) {
                    case '0': $("".typeValue"").hide(); break;
                    case '1': $("".typeValue"").show(); $("".typeValue label"").html(""Trip ""); $(""#txtTypeValue"").focus(); break;
                    case '2': $("".typeValue"").show(); $("".typeValue label"").html(""Percentage ""); $(""#txtTypeValue"").focus(); break;
                    case '3': $("".typeValue"").show(); $("".typeValue label"").html(""Fixed""); $(""#txtTypeValue"").focus(); break;
                    default:
                        $("".typeValue"").hide();
                }
            } catch (e) {
                Message(e, ""alert"", 3000);
            }

        });
    });
    $(""#txtSchemename"").on(""keypress"", function (event) { ValidateSplChar(""txtSchemename"", ""Only characters allowed"", event); });
    $(""#txtTypeValue"").on(""keypress"", function (event) { validNumber(""txtTypeValue"", ""Only numeric values are allowe");
            // IsValidControlOffer runs each check only while status is still true, so only the
            // first failing rule shows its message. Required values are checked first, then the
            // whitespace-only checks for the scheme name and the type value.
            WriteLiteral(@"d"", event); });

    //#region Validate input type controls.
    function IsValidControlOffer() {
        var status = true;
        if (status == true) status = RequiredValue(""txtSchemename"", ""Scheme name required"");
        if (status == true) status = RequiredDropdown(""ddlDiscountType"", ""Discount type required"");
        //  if (status == true) status = RequiredDropdown(""ddlPaymentMode"", ""Payment mode required"");
        //  if (status == true) status = RequiredDropdown(""ddlClasslist"", ""Vehicle class required"");
        if (status == true) status = RequiredValue(""txtFromDate"", ""From date required"");
        if (status == true) status = RequiredValue(""txtToDate"", ""To date required"");
        if (status == true) status = RequiredValue(""txtFromHours"", ""From hours required"");
        if (status == true) status = RequiredValue(""txtToHours"", ""To hours required"");
        if (status == true) status = RequiredValueCheckWhiteSpace(""txtSchemename"", ""Scheme name cannot contain only spaces."");
        if");
            // After the local checks pass, CheckValidDate asks the server to validate the range.
            // The vehicle class rule then relies on jQuery serializeArray, which includes
            // checkboxes only when they are checked, so a length of 0 means no class was picked.
            // The same-day rules compare zero-padded 'HH:MM' strings, and because of the padding,
            // text order matches time order: '09:05' < '10:00'.
            WriteLiteral(@" (status == true) status = RequiredValueCheckWhiteSpace(""txtTypeValue"", ""cannot contain only spaces."");
       
   

        if (status) {
            status = CheckValidDate();         
            var fields = $(""input[name^='chkVehicle_']"").serializeArray();
            if (fields.length == 0) {
                if (status) { status = false; Message(""Please select vehicle class"", """", 1500); $("".collapsible"").focus(); }
            }
        }
        if (status) {
            var curDate = new Date();
            if ($(""#txtFromDate"").val() == curDate.getFullYear() + '-' + ('0' + (curDate.getMonth() + 1)).slice(-2) + '-' + ('0' + curDate.getDate()).slice(-2)) {
                if ($(""#txtFromHours"").val() < ('0' + curDate.getHours()).slice(-2) + ':' + ('0' + curDate.getMinutes()).slice(-2)) {
                    Message(""From hour(s) should not less than current time."", """", 4500); $(""#txtFromHours"").focus();
                    status = false;
                }
            }

           ");
            // When the To date is today, the To time may not be earlier than the current minute.
            // When both dates are today, the To time must be strictly later, so a From of '10:00'
            // and a To of '10:00' fail the <= test.
            WriteLiteral(@" if (status) {
                if ($(""#txtToDate"").val() == curDate.getFullYear() + '-' + ('0' + (curDate.getMonth() + 1)).slice(-2) + '-' + ('0' + curDate.getDate()).slice(-2)) {
                    if ($(""#txtToHours"").val() < ('0' + curDate.getHours()).slice(-2) + ':' + ('0' + curDate.getMinutes()).slice(-2)) {
                        Message(""To hour(s) should not less than current time."", """", 4500); $(""#txtFromHours"").focus();
                        status = false;
                    }
                }
            }
            if (status) {
                if ($(""#txtFromDate"").val() == curDate.getFullYear() + '-' + ('0' + (curDate.getMonth() + 1)).slice(-2) + '-' + ('0' + curDate.getDate()).slice(-2) && $(""#txtToDate"").val() == curDate.getFullYear() + '-' + ('0' + (curDate.getMonth() + 1)).slice(-2) + '-' + ('0' + curDate.getDate()).slice(-2)) {
                    if ($(""#txtToHours"").val() <= $(""#txtFromHours"").val()) {
                        Message(""To hour(s) should not less than fr");
            // The discount method rules come last. With '1-37', GetComboItems must return at least
            // one week day after the regex removes a trailing comma and spaces, so '1,3, ' becomes
            // '1,3' and an empty result fails. With '2-37', a POS user must be selected. Any other
            // method adds no rule.
            WriteLiteral(@"om hour(s)."", """", 4500); $(""#txtToHours"").focus();
                        status = false;
                    }
                }
            }
            if (status) {
                if ($(""#ddlDiscountMethod option:selected"").val() == ""1-37"") {
                    var discountMethod = GetComboItems(""ddlDiscountTypeValue"").replace(/,\s*$/, """");
                    if (discountMethod == """") { Message(""Week days required"", ""alert""); status = false; }
                    else { status = true;}
                }
                else if ($(""#ddlDiscountMethod"").val() == ""2-37"") {
                    status = RequiredDropdown(""ddlPosUserValue"", ""User ID required"");
                }
            }
            
        }
        return status;
    }

    function SaveUpdateOffers() {
        try {
            var schemename = $(""#txtSchemename"").val();
            var discountType = $(""#ddlDiscountType"").val().split(""-"");
            var discount = ($(""#txtTypeValue"").val() == """") ? 0 : $(");
            // SaveUpdateOffers writes its fields into single-quoted, JSON-like text. The discount
            // type value is split on '-', so '2-16' sends DiscountTypeID 2 and MTTIDFD 16, and an
            // empty amount is sent as 0. A chosen discount method appends one more fragment
            // carrying MTTIDDM 37, DiscountMethodID 1 or 2, and either the day list or the POS
            // user value.
            WriteLiteral(@"""#txtTypeValue"").val();
            //var paymentMode = $(""#ddlPaymentMode"").val();
            var fromDate = $(""#txtFromDate"").val();
            var toDate = $(""#txtToDate"").val();
            var fromHours = ($(""#txtFromHours"").val());
            var toHours = ($(""#txtToHours"").val());
            var active = $(""input[name='status']:checked"").val();
            //var discountMethod = """";
            //var PosUserValue = """";
            // save value
            var schemeDetail = ""{'ID':'"" + $(""#txtStatus"").val() + ""','SchemeName':'"" + schemename + ""','MTTIDFD':"" + discountType[1] + "",'DiscountTypeID':"" + discountType[0] + "",'Discount':"" + discount + "",'FromDate':'"" + fromDate + ""','ToDate':'"" + toDate + ""',""
            schemeDetail += ""'FromHours': '"" + fromHours + ""', 'ToHours':'"" + toHours + ""','Active':"" + active + ""} "";

            if ($(""#ddlDiscountMethod option:selected"").val() == ""1-37"") {
                discountMethod = GetComboItems(""ddlDiscountTypeValue"").replace(/,\s*$/, """");
                schemeDetail += "", 'MTTIDDM': 37 , 'DiscountMethodID': 1, 'DiscountMethod': '"" + discountMethod +""' }"";
            }
            else if ($(""#ddlDiscountMethod"").val() == ""2-37"") {
                PosUserValue = $(""#ddlPosUserValue option:selected"").val();
                schemeDetail += "", 'MTTIDDM': 37 , 'DiscountMethodID': 2, 'DiscountMethod': "" + PosUserValue + "" }"";
            }           
            var offerDetail = [];
            var jsonDataMOP = [];
            var fields = $(""input[name^='chkVehicle_']"").serializeArray();
            for (var i in fields) {
                offerDetail.push(""{'ClassID':'"" + fields[i].value + ""','PaymentMeansID': '"" + 0 + ""' }"");
            }
            var payment = $(""input[name^='chkPaymentSelect_']"").serializeArray();
            for (var i in payment) {
                jsonDataMOP.push(""{'PaymentMeansID':'"" + payment[i].value + ""'}"");
            }
            if (payment.length <= 0) {
                Message(""Please select payment mode"", """", 1500);
            } else {
                oldfareofferData = localStorage.getItem('FareOfferOldData');
                localStorage.removeItem('FareOfferOldData');

                SaveMultipleTable(""/Admin/Fare/SaveOfferConfigureDetail"", false, schemeDetail, offerDetail, jsonDataMOP);

                SaveChangeHistoryData(""/Createdatahistory"", oldfareofferData, fareid);
            }

        } catch (e) {
        }
    }

    //#region Edit fare offer configure detail
    function DisplayEditData(EditRow) {
        BindDDL(""ddlDiscountType"", ""tollxpert"", 16, true);
        $(""#txtSchemename"").val(EditRow.SchemeName);
        $(""#txtStatus"").val(EditRow.ID);
       // $("".HeadTitle"")[0].innerHTML = ""<strong>Edit Fare Offer Config</strong>"";
        GetCurrentPageNameEdit();
        $("".btnSave"").text(""Update"");
        var dateTime;
        var sendData;
        if (currentProjectTypeID == 1) {
            sendData = ({ 'tableOne': 'MPlazaFareConfigH fch',");
            // Each checked vehicle checkbox adds one detail entry with PaymentMeansID '0', and
            // each checked payment checkbox adds one payment entry. With no payment checked, the
            // user sees a message and nothing is sent. Otherwise the stored pre-edit row is read
            // and removed, then the three parts are posted together and the history call follows.
            // Any exception in this function is caught and dropped silently. DisplayEditData
            // builds the same LEFT join request for project types 1 and 2, filtered by the row's
            // ID and plaza.
            WriteLiteral(@" 'tableTwo': 'MPlazaFareConfigd fcd', 'filterOptions': 'fch.MPFCHID =' + EditRow.ID + ' AND fch.PlazaId = ' + EditRow.PlazaID, 'joinValue': 'fch.MPFCHID = fcd.MPFCHID', 'joinType': 'LEFT' });
        } else if (currentProjectTypeID == 2) {
            sendData = ({ 'tableOne': 'MPlazaFareConfigH fch', 'tableTwo': 'MPlazaFareConfigd fcd', 'filterOptions': 'fch.MPFCHID =' + EditRow.ID + ' AND fch.PlazaId = ' + EditRow.PlazaID , 'joinValue': 'fch.MPFCHID = fcd.MPFCHID', 'joinType': 'LEFT' });
        }
       
        $.ajax({
            type: 'POST',
            url: ""/GetCustomValue"",             //Method defined in Default Controller
            contentType: ""application/x-www-form-urlencoded; charset=utf-8"",
            dataType: ""json"",
            data: sendData ,
            async: true,
            success: function (Result) {
                if (Result.length > 0) {
                    $(""#ddlDiscountType"").val(Result[0][5] + '-' + Result[0][4]);
                    if (Result[0][5] == 1");
            // The /GetCustomValue reply is a list of positional arrays, and column 5 plus column 4
            // rebuild the 'type-group' dropdown value. Each date-time column is split at 'T', with
            // the date part going to the date inputs and the time part to the hour inputs, so
            // 'T10:30:00' gives '10:30:00'. Every returned row then checks one vehicle class box
            // and one payment box.
            WriteLiteral(") { $(\".typeValue label\").html(\"Trip \"); } else if (Result[0][5] == 2) { $(\".typeValue label\").html(\"Percentage \"); } else if (Result[0][5] == 3) { $(\".typeValue label\").html(\"Fixed \"); } else { $(\".typeValue label\").html(\"\"); }\r\n                    $(\".typeValue\").show();\r\n                    $(\"#txtTypeValue\").val(Result[0][6]);\r\n                    $(\"#ddlPaymentMode\").val(Result[0][28]);\r\n                    dateTime = (Result[0][7]).split(\"T\"); $(\"#txtFromDate\").val(dateTime[0]);\r\n                    dateTime = (Result[0][8]).split(\"T\"); $(\"#txtFromHours\").val(dateTime[1]);\r\n                    dateTime = (Result[0][9]).split(\"T\"); $(\"#txtToDate\").val(dateTime[0]);\r\n                    dateTime = (Result[0][10]).split(\"T\"); $(\"#txtToHours\").val(dateTime[1]);\r\n                    var chkStatus = (Result[0][14] == false) ? 0 : 1;\r\n                    $(\"input[name='status'][value='\" + chkStatus + \"']\").prop(\"checked\", true);\r\n                    for (var index in Result) {\r\n                        $(\"input");
            // The name prefix ends in an underscore after the ID, so class 1 does not also match
            // boxes named chkVehicle_12_. When column 7 is 37 and column 8 is 1, the method
            // dropdown is set to '1-37', and the day multiselect is rebuilt and ticked for each
            // value in the comma-split column 9.
            WriteLiteral(@"[name^=chkVehicle_"" + Result[index][24] + '_').prop(""checked"", ""checked"");
                        $(""input[name^=chkPaymentSelect_"" + Result[index][25] + '_').prop(""checked"", ""checked"");
                    }

                  
                    var dayValue = (Result[0][9]).split("","");
                    if (Result[0][7] == 37 && Result[0][8] == 1) {
                        $(""#ddlDiscountMethod"").val(Result[0][8]+""-""+Result[0][7]);
                        $("".divddlDiscountTypeValue"").show();
                        BindComboDays(""ddlDiscountTypeValue"");
                        multiDropdownWithCheckbox('ddlDiscountTypeValue');// Call this
                        function multiDropdownWithCheckbox(elementName) {
                            $(""#"" + elementName).multiselect({
                                columns: 1, placeholder: 'Select ', search: true, searchOptions: { 'default': 'Search ' }, selectAll: true
                            });
                        }
                   ");
            // Options are ticked by looking up each checkbox value in the split list: '1,3' ticks
            // the boxes whose values are 1 and 3. When column 8 is 2 instead, the day list is
            // cleared and hidden, the POS user list is bound, and column 9 is selected as the
            // user.
            WriteLiteral(@"     $("".ms-options input[type=checkbox]"").each(function () {
                            if (dayValue.indexOf(this.value) >= 0) { this.checked = true; }
                        })
                        //dayValue = parseInt((Result[0][9]).split("",""));
                        $(""select[id=ddlDiscountTypeValue]"").val(dayValue);                      
                        
                    }
                    else if (Result[0][7] == 37 && Result[0][8] == 2) {
                        $(""#ddlDiscountMethod"").val(Result[0][8] + ""-"" + Result[0][7]);                      
                        $("".divddlDiscountTypeValue"").hide();
                        $("".ddlDiscountTypeValue"").val(0);
                        $("".divPosUserValue"").show();
                        BindComboData(""ddlPosUserValue"", ""AccountID"", ""UserName"", ""posusersaccount"", ""Active=1"");
                        $(""select[id=ddlPosUserValue]"").val((Result[0][9]));
                    }
                   
                }");
            // localStorage is written as soon as the request starts, without waiting for the
            // reply, so the pre-edit row is available even if the query fails. SaveUpdateOffers
            // takes this item and removes it. Each collapsible toggle switches max-height between
            // none and its full scrollHeight in pixels and changes its label to match, but only
            // elements already present when the script runs get a handler.
            WriteLiteral(@"
            },
            error: function (data, status, jqXHR) {

            }
        });
        localStorage.setItem(""FareOfferOldData"", JSON.stringify(EditRow));

    }
    //#endregion

    //#region  collapsable button.
    var coll = document.getElementsByClassName(""collapsible"");
    for (var i = 0; i < coll.length; i++) {
        coll[i].addEventListener(""click"", function () {
            this.classList.toggle(""active"");
            var content = this.nextElementSibling;
            if (content.style.maxHeight) {
                content.style.maxHeight = null;
                this.innerHTML = ""Click to show <i class='fa fa-eye' style='text-align:right;'></i>"";
            } else {
                content.style.maxHeight = content.scrollHeight + ""px"";
                this.innerHTML = ""Click to hide <i class='fa fa-close'></i>"";
            }
        });
    }


    //#endregion

    //#region Check validation date

    function CheckValidDate() {
        var returnS");
            // CheckValidDate sends the record ID and the four date and time values to
            // /Admin/Fare/CheckCurrentDate and uses the result right away, so that call has to
            // finish before it returns. A status of 'alert' shows the server's message for 3000 ms
            // and returns false, and any other status returns true. The initial empty string is
            // always replaced by a boolean.
            WriteLiteral(@"tatus = """";
        var result = GetData(""/Admin/Fare/CheckCurrentDate"", { ""mode"": $(""#txtStatus"").val(), ""fromDate"": $(""#txtFromDate"").val(), ""toDate"": $(""#txtToDate"").val(), ""fromHours"": $(""#txtFromHours"").val(), ""toHours"": $(""#txtToHours"").val() }, false);
        if (result.status == ""alert"") {
            Message(result.Message, result.status, 3000);
            returnStatus = false;
        }
        else {
            returnStatus = true;
        }

        return returnStatus;
    }
    //#endregion

 

</script> ");
        }
        #pragma warning restore 1998
        /// <summary>
        /// These properties are filled in by the view activator after construction because of
        /// RazorInject, which is why their setters are private. They are null before activation,
        /// and the shown body never reads them.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper is typed on object, the same as the page's model type.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<object> Html { get; private set; }
    }
}
#pragma warning restore 1591
