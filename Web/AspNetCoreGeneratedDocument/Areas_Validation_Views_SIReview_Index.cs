/*
 * Renders the SI Review List page as one pass of HTML followed by an inline script, all written by
 * ExecuteAsync in document order. The markup carries no server data: the dropdowns hold only
 * placeholder options and the detail fields are empty and disabled, so filling them is left to the
 * client-side handlers named in the onchange and onclick attributes. Server state enters only in
 * the trailing script, which reads ViewBag.generalParameters at fixed indexes,
 * ViewBag.mlaneconfigurationdtl and the ProjectTypeID session integer. Html, set by the Razor
 * runtime before ExecuteAsync runs, is used to pull in the Revert_SI partial between the main card
 * and the trailing hidden fields.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Threading.Tasks;
    using global::Microsoft.AspNetCore.Http;
    using global::Microsoft.AspNetCore.Mvc;
    using global::Microsoft.AspNetCore.Mvc.Rendering;
    using global::Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// The Identifier metadata ties this class to the view path, so the view engine picks it when
    /// the Validation area's SIReview Index view is requested. CreateNewOnMetadataUpdate makes hot
    /// reload replace the type with a new one instead of patching it in place. Deriving from
    /// RazorPage&lt;dynamic&gt; means the page has no typed model, and ViewBag members are resolved
    /// by dynamic binding at render time.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Validation/Views/SIReview/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Validation_Views_SIReview_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        /// <summary>
        /// Writes the whole page into the page's output buffer with sequential WriteLiteral and
        /// Write calls; there is no branching on the server except inside the values written into
        /// the script. The view engine reads Layout only after this method finishes, so its
        /// assignment anywhere in the body takes effect. Any exception from a ViewBag or session
        /// lookup in the script section aborts the render after the markup has already been
        /// buffered.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // Leading line break written before any markup; it ends up as whitespace at the start
            // of the body content handed to the layout.
            WriteLiteral("\r\n");

    // Everything this method writes becomes the body content rendered by the shared _Layout view,
    // which wraps it.
    Layout = "~/Views/Shared/_Layout.cshtml";

            // Hidden inputs hdnGenParamvaluesiremove and hdnAccessLevel start at "0.00" and "" so
            // scripts reading them before anything is assigned get those defaults. Each select
            // begins with a single placeholder option whose value is "" and is selected, so an
            // untouched choice reads as an empty string. BranchChanged receives the select element
            // itself (this), whereas later handlers receive this.value.
            WriteLiteral(@"<!DOCTYPE html>
<html lang=""en"">
<head>
</head>
<body id=""page-top"">
    <div id=""wrapper"">
        <div id=""content-wrapper"">
            <div class=""container-fluid"">
                <div class=""card mb-3"">
                    <input type=""hidden"" id=""hdnGenParamvaluesiremove"" value=""0.00"" />
                    <input type=""hidden"" id=""hdnAccessLevel"" value="""" />
                    <div class=""card-header"">
                        <div class=""row"">
                            <div class=""col-md-12"">
                                <ol class=""breadcrumb float-left"">
                                    <li class=""breadcrumb-item active"">
                                        <h5>SI Review List</h5>
                                    </li>
                                </ol>
                                <ol class=""breadcrumb float-right"" id=""divProject"">
                                </ol>
                            </div>

                        </div>
                    </div>


                    <div class=""card-body"">
                        <div>
                            <div id=""tblSearchControls"">
                                <div id=""BranchList"" class=""botpad1 form-row"">
                                    <div class=""form-group col-md-1 required""><label class=""required-control"">Branch</label></div>
                                    <div class=""form-group col-md-4"">
                                        <select id=""lstCNCLbranch"" name=""category"" class=""form-control form-control-sm"" onchange=""BranchChanged(this)"" autocomplete=""off"">
                                            <option value="""" selected>Select Branch</option>
                                        </select>
                                    </div>
                                    <div class=""form-group col-md-1 required""><label class=""required-control""> Work Order No</label></div>
                                    <div class=""form-group col-md-4"">
                                        <select id=""lstWorkOrderList"" name=""category"" class=""form-control form-control-sm"" onchange=""WOChanged(this)"" autocomplete=""off"">
                                            <option value="""" selected>Select WO</option>
                                        </select>
                                    </div>
                                    <div class=""form-group col-md-2"">
                                        <button class=""btn btn-primary btn-sm"" id=""btnFilterWorkOrder""");
            // BeginWriteAttribute takes the attribute name, prefix, prefix source offset, suffix,
            // suffix source offset and value count. With a count of 0, the prefix is written now
            // and EndWriteAttribute appends the suffix, so the button gets asp-controller="" as an
            // ordinary empty attribute.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2482, "\"", 2499, 0);
            EndWriteAttribute();
            // Same pattern as the previous attribute: asp-action is emitted with an empty value
            // and reaches the browser as a plain attribute.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2500, "\"", 2513, 0);
            EndWriteAttribute();
            // The Fetch WO Data button runs three handlers left to right: HideAlert, then
            // ResetValues, then ValidateSearch. Inside an inline handler, the bare name id
            // resolves to the button's own id property, so HideAlert receives
            // "btnFilterWorkOrder". The Description input and the hidden Boolean column are
            // disabled, so the user cannot edit them and a form post would not include them.
            WriteLiteral(@" onclick=""HideAlert(id); ResetValues(); ValidateSearch()"">Fetch WO Data</button>
                                    </div>
                                </div>
                            </div>
                            <div id=""divProjectInformation"" class=""botpad1 form-row"">
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Description </label>
                                </div>
                                <div class=""form-group col-md-6"">
                                    <input type=""text"" id=""txtdescription"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"" hidden>
                                    <label class=""control-label"">Boolean </label>
                                </div>
                                <div class=""form-group col-md-2"" hidden>
                                    <input type=""text"" id=""txtBool"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1  required"" id=""divCPlantdetails""> <label class=""required-control"">Plant</label></div>
                                <div class=""form-group col-md-2 required"" id=""divCDrpPlantDetails"">
                                    <select id=""lstPlantList"" name=""category"" class=""form-control form-control-sm"" onchange=""PlantChanged(this.value)""");
            // required is a boolean attribute, so its presence alone matters even with an empty
            // value. Because the first option has value "" and is selected, constraint validation
            // treats the Plant select as unfilled until the user picks another option.
            BeginWriteAttribute("required", " required=\"", 6842, "\"", 6853, 0);
            EndWriteAttribute();
            // Plain literal placed between two attribute writes so the attributes appear in the
            // same order as in the markup source.
            WriteLiteral(" autocomplete=\"off\"");
            // autofocus is also boolean. Of the autofocus attributes this page writes, this one on
            // the Plant select comes first in document order, which is the one browsers focus on
            // load.
            BeginWriteAttribute("autofocus", " autofocus=\"", 6873, "\"", 6885, 0);
            EndWriteAttribute();
            // Choosing a transaction calls TrxnNoChanged and then TransactionPanelLoader, both
            // with the selected value, in that order. The vehicle, customer, material, lane,
            // source, destination, weight, date and slip inputs are all disabled display fields
            // with no initial value, so script must set them. The three weighbridge checkboxes
            // share the wbParameter class, so a single selector can address them together. The WIM
            // and SWB date boxes are readonly with a 10-character limit, so typing cannot change
            // them. The Remarks textarea caps input at 150 characters.
            WriteLiteral(@">
                                        <option value="""" selected>Select Plant</option>
                                    </select>
                                </div>
                                <div class=""form-group col-md-1"" id=""divCTrxnNo"">
                                    <label class=""required-control"">Trxn No</label>
                                </div>
                                <div class=""form-group col-md-2 required"" id=""divCDrpDetails"">
                                    <select id=""lstTrxnList"" name=""category"" class=""form-control form-control-sm"" onchange=""TrxnNoChanged(this.value); TransactionPanelLoader(this.value);"" autocomplete=""off"">
                                        <option value="""" selected>Select Transaction</option>
                                    </select>
                                </div>




                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Vehicle No </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtvno"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Customer </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtcust"" class=""form-control form-control-sm"" disabled />
                                </div>
                                 
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Material Type </label>
                                </div>
                                <div class=""form-group col-md-3 "">
                                    <input type=""text"" id=""txtmattype"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Material Name </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtmn"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Lane No </label>
                                </div>
                                <div class=""form-group col-md-1"">
                                    <input type=""text"" id=""txtlane"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"" id=""lblCSource"">Source </label>
                                </div>
                                <div class=""form-group col-md-3 required"">
                                    <input type=""text"" id=""txtsource"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"" id=""lblCDestination"">Destination </label>
                                </div>
                                <div class=""form-group col-md-3 required"">
                                    <input type=""text"" id=""txtdest"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1"" id=""divCtrpwt1"">
                                    <label class=""control-label"" id=""lblCGRTime"">Tare Weight </label>
                                </div>
                                <div class=""form-group col-md-3"" id=""divCtrpwt2"">
                                    <input type=""text"" id=""txttarewt"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"" id=""divCntpwt1"">
                                    <label class=""control-label"" id=""lblCGRWt"">Net Weight </label>
                                </div>
                                <div class=""form-group col-md-3"" id=""divCntpwt2"">
                                    <input type=""text"" id=""txtntwt"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Date</label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtDate"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"" id=""lblCGRSlipNo"">GR Slip No </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtslpno"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Delv No </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtdelv"" class=""form-control form-control-sm"" disabled />
                                </div>
                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">BCS Slip No </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txtbcs"" class=""form-control form-control-sm"" disabled />
                                </div>

                                <div class=""form-group col-md-1"">
                                    <label class=""control-label"">Timber No </label>
                                </div>
                                <div class=""form-group col-md-3"">
                                    <input type=""text"" id=""txttimberno"" class=""form-control form-control-sm"" disabled />
                                </div>
                            </div>

                            <div id=""generalParametersList"" class=""form-row"">
                            </div>
                            <div id=""divWBParameters"">
                                <div class=""form-row"">
                                    <div class=""form-group col-md-4"">
                                        <div class=""form-check mb-0 pl-5"">
                                            <div class=""col-md-3 p-0"">
                                                <input type='checkbox' id=""chkWIMCNCL"" class=""form-check-input wbParameter"" onchange=""WBCNCLChanged(this.checked)"">
                                            </div>
                                            <div class=""pl-0 form-check-label inline-block custom-label"">
                                                <span class=""pull-left"">WIM CNCL</span>
                                                <span class=""pull-right"">
                                                    <input type=""text"" id=""txtWIMCNCLApplicableUpto"" readonly maxlength=""10"" placeholder=""yyyy-mmm-dd"" class=""NormalButton1"" style=""width:90px"" />
                                                </span>
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""form-group col-md-4"">
                                        <div class=""form-check mb-0 pl-5"">
                                            <div class=""col-md-3 p-0"">
                                                <input type='checkbox' id=""chkSWBCNCL"" class=""form-check-input wbParameter"" onchange=""SWBCNCLChanged(this.checked)"">
                                            </div>
                                            <div class=""pl-0 form-check-label inline-block custom-label"">
                                                <span class=""pull-left"">SWB CNCL</span>
                                                <span class=""pull-right"">
                                                    <input type=""text"" id=""txtSWBCNCLApplicableUpto"" readonly maxlength=""10"" placeholder=""yyyy-mmm-dd"" class=""NormalButton1"" style=""width:90px"" />
                                                </span>
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""form-group col-md-4"" id=""divImgCapture"">
                                        <div class=""form-check mb-0 pl-5"" id=""divIMGCHK"">
                                            <div class=""col-md-3 p-0"">
                                                <input type=""checkbox"" id=""chkavccamimg"" class=""form-check-input wbParameter"" onchange=""IMGChecked(this.checked)"">
                                            </div>
                                            <div class=""pl-0 form-check-label inline-block custom-label"">
                                                <span class=""pull-left"">Image Captured</span>
                                                <span class=""pull-right"">
                                                    <input type=""text"" id=""txtIMGDtl"" readonly class=""NormalButton1"" style=""width:90px"" />
                                                </span>
                                            </div>
                                        </div>
                                    </div>
                                </div>
                            </div>

                            <div class=""col-1"" align=""right"">

                            </div>
                            <div class=""form-row"">
                                <div class=""form-group col-md-2 required"">
                                    <label class=""required-control"" id=""lblCRemarks"">Remarks </label>
                                </div>
                                <div class=""form-group col-md-7 required"">
                                    <textarea type=""text"" id=""txtRemarks"" class=""form-control form-control-sm"" maxlength=""150"" autocomplete=""off"" size=""150""");
            // Third autofocus candidate on the page; only the first one in document order is
            // honoured, so this has no focus effect while the Plant select precedes it.
            BeginWriteAttribute("autofocus", " autofocus=\"", 7716, "\"", 7728, 0);
            EndWriteAttribute();
            // The slash before > has no effect on a textarea start tag in HTML, so the element
            // opens empty and is closed by the end tag that follows. The two overload-limit hidden
            // inputs default to "0.00". Radios sharing name actionType form one group: value 2 is
            // No Action and value 1 is Go For Review, and checking one clears the other.
            WriteLiteral(@" /></textarea>
                                </div>

                            </div>

                            <input type=""hidden"" id=""hdnWBCNCLOverloadLimit"" value=""0.00"" />
                            <input type=""hidden"" id=""hdnSWBCNCLOverloadLimit"" value=""0.00"" />

                            <div class=""form-row"">
                                <div class=""col-md-1 pl-4 CustomRadioInline"">
                                    <div class=""form-check lg p-0"">
                                        <input class=""form-check-input"" type=""radio"" name=""actionType"" id=""rdoActionNoAction"" value=""2"">
                                    </div>
                                    <div class=""form-check-label font-weight-bold"">
                                        No Action
                                    </div>
                                </div>
                                <div class=""col-md-2 pl-0 CustomRadioInline"">
                                    <div class=""form-check lg p-0"">
                                        <input class=""form-check-input"" type=""radio"" name=""actionType"" id=""rdoActionReview"" value=""1""");
            // required on one radio makes the whole actionType group required; checking either No
            // Action or Go For Review satisfies it, because validity is judged per group rather
            // than per button.
            BeginWriteAttribute("required", " required=\"", 9777, "\"", 9788, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Another autofocus attribute, on the review radio. It is written the same way as the
            // earlier ones and follows the Plant select in document order.
            BeginWriteAttribute("autofocus", " autofocus=\"", 9808, "\"", 9820, 0);
            EndWriteAttribute();
            // Review remarks textarea, with the same 150-character limit as the Remarks field
            // above it.
            WriteLiteral(@">
                                    </div>
                                    <div class=""form-check-label font-weight-bold"">
                                        Go For Review
                                    </div>
                                </div>
                                <div class=""pl-0 col-md-9 required"">
                                    <textarea id=""txtreviewremarks"" class=""form-control form-control-sm"" maxlength=""150"" autocomplete=""off"" size=""150""");
            // Autofocus attribute on the review remarks textarea, written with an empty value like
            // the others.
            BeginWriteAttribute("autofocus", " autofocus=\"", 10615, "\"", 10627, 0);
            EndWriteAttribute();
            // The DebitClut radios form a second, independent group: value 1 is Debit & GP Release
            // and value 2 is CLUT. Neither starts checked, so the group has no value until the
            // user chooses. The Review button calls SaveData(). btnValidate and btnCancel are type
            // hidden, so they show nothing but keep their ids and values for script to read.
            // lblmessage starts empty.
            WriteLiteral(@" ></textarea>
                                </div>
                            </div>

                            <br />
                            <div class=""form-row"">
                                <div class=""col-md-1 pl-4 CustomRadioInline"">
                                    <div class=""form-check lg p-0"">
                                        <input class=""form-check-input"" type=""radio"" name=""DebitClut"" id=""rdoActionDebit"" value=""1"">
                                    </div>
                                    <div class=""form-check-label font-weight-bold"">
                                        Debit & GP Release
                                    </div>
                                </div>
                                <div class=""col-md-2 pl-0 CustomRadioInline"">
                                    <div class=""form-check lg p-0"">
                                        <input class=""form-check-input"" type=""radio"" name=""DebitClut"" id=""rdoActionClut"" value=""2"">
                                    </div>
                                    <div class=""form-check-label font-weight-bold"">
                                        CLUT
                                    </div>
                                </div>

                                <div class=""form-group col-md-4"">
                                    <div class=""form-check mb-0 pl-5"">
                                 
                                        <div class=""pl-0 form-check-label inline-block custom-label"">
                                            <span class=""pull-left"">DCCM Review List : Review</span>
                                            <span class=""pull-right"">
                                                <input type=""button"" value=""Review"" id=""btnSave"" class=""btn btn-sm btn-primary""
                                                       onclick=""SaveData();"" />
                                                <input type=""hidden"" value=""Validate"" id=""btnValidate"" name=""btnValidate"" class=""btn btn-sm btn-primary"" />
                                                <input type=""hidden"" value=""Cancel"" id=""btnCancel"" name=""btnCancel"" class=""btn btn-sm btn-secondary"" />
                                                <label id=""lblmessage""></label>
                                            </span>
                                        </div>
                                    </div>
                                </div>
                            </div>

                     
                            <div class=""row"">
                                <div class=""d-none form-group col-md-12"">
                                    <div id=""divAssignClutDuration""");
            // multiple has no defined meaning on a div; it is emitted as an empty attribute. Its
            // parent column carries d-none, so divAssignClutDuration is not displayed while that
            // class remains.
            BeginWriteAttribute("multiple", " multiple=\"", 13514, "\"", 13525, 0);
            EndWriteAttribute();
            WriteLiteral(@"></div>
                              
                                </div>


                            </div>

                            <div id=""divTransPrint"">
                            </div>
                            <div id=""TareWeigmentInfoPanelLoaderlbl"">
                            </div>
                            <div id=""TareWeigmentInfoPanelLoader""");
            // Each label-div and panel-div pair (tare, GR, delivery, net) starts empty. These ids
            // are the same ones the ProjectTypeID branch of the script hides.
            BeginWriteAttribute("multiple", " multiple=\"", 22133, "\"", 22144, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                            </div>
                            <div id=""GRInfoPanelLoaderlbl"">
                            </div>
                            <div id=""GRInfoPanelLoader""");
            // GR panel container, written with the same empty multiple attribute as the tare panel
            // before it.
            BeginWriteAttribute("multiple", " multiple=\"", 22661, "\"", 22672, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                            </div>
                            <div id=""DelvInfoPanelLoaderlbl"">
                            </div>
                            <div id=""DelvInfoPanelLoader""");
            // Delivery panel container, paired with DelvInfoPanelLoaderlbl just above it.
            BeginWriteAttribute("multiple", " multiple=\"", 23150, "\"", 23161, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                            </div>
                            <div id=""NetWeigmentInfoPanelLoaderlbl"">
                            </div>
                            <div id=""NetWeigmentInfoPanelLoader""");
            // The net-weighment panel also gets an empty multiple attribute before its inline
            // style.
            BeginWriteAttribute("multiple", " multiple=\"", 23716, "\"", 23727, 0);
            EndWriteAttribute();
            // Fixed height of 174px with vertical scrolling, so longer content scrolls inside the
            // panel instead of growing the page.
            WriteLiteral(" style=\"height:174px;overflow-y:scroll;\"");
            // important is written as a separate empty attribute after the style attribute. It is
            // not part of the style value, so it has no effect on CSS priority.
            BeginWriteAttribute("important", " important=\"", 23768, "\"", 23780, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                            </div>
                        </div>
                    </div>

                    <div class=""card-footer small text-muted"">
                        <div id=""divLogMMDetail""");
            // Footer container divLogMMDetail starts empty and is one of the elements the
            // ProjectTypeID branch hides.
            BeginWriteAttribute("important", " important=\"", 25726, "\"", 25738, 0);
            EndWriteAttribute();
            WriteLiteral(@">
                        </div>
                    </div>
                </div>
            </div>
        </div>
        ");
            // Html.Partial renders the Revert_SI partial synchronously, found by the normal view
            // lookup for this area and controller, and writes its HTML at this point, after the
            // main card and inside the wrapper. With no model argument, the partial receives this
            // page's current view data.
            Write(Html.Partial("Revert_SI"));
            // Trailing hidden state fields. hdnSTGValid and hdnMinLnThk start at "0" and the rest
            // start empty, so script that reads them before assigning gets those values.
            WriteLiteral(@"
        <input type=""hidden"" id=""hdnworkOrder"" />
        <input type=""hidden"" id=""hdnGenParamvaluesiremove"" value=""0.00"" />

        <input type=""hidden"" id=""hdnSWBCNCLList"" />
        <input type=""hidden"" id=""hdnWBCNCLList"" />
        <input type=""hidden"" id=""hdnreviewyn"" />
        <input type=""hidden"" id=""hdnallowyn"" />
        <input type=""hidden"" id=""hdnSTGValid"" value=""0"" />
        <input type=""hidden"" id=""hdnOPSTGForm"" />
        <input type=""hidden"" id=""hdnMinLnThk"" value=""0"" />
    </div>
</body>
</html>

");
            // Opens the inline script. Its assignments use no var or let, so in non-strict script
            // each name becomes a property of the global object, readable by any later script on
            // the page.
            WriteLiteral("\r\n<script>\r\n         gpGenParamvaluesiremoveActive =");
            // Write(object) HTML-encodes the value's string form, so a numeric value such as 5
            // arrives unchanged and the line reads gpGenParamvaluesiremoveActive =5; in the
            // script. ViewBag.generalParameters is indexed at fixed positions up to 29, so it
            // needs at least 30 items. Each item needs ID, Active, DefaultValue and Visible
            // members, which dynamic binding resolves at render time; a shorter list or a missing
            // member throws during rendering.
            Write(ViewBag.generalParameters[0].ID);
            WriteLiteral(";\r\n         gpWIMCNCLActive =");
            // Index 0's Active value is written into gpWIMCNCLActive, followed by its DefaultValue
            // and Visible into the next two variables.
            Write(ViewBag.generalParameters[0].Active);
            WriteLiteral(";\r\n         gpWIMCNCLDefaultValue=");
            Write(ViewBag.generalParameters[0].DefaultValue);
            WriteLiteral(";\r\n        gpWIMCNCLVisible =");
            Write(ViewBag.generalParameters[0].Visible);
            // The //----#region markers inside the literal are JavaScript comments that group the
            // assignments; the browser ignores them.
            WriteLiteral(";\r\n       //----#endregion\r\n         //----#region AVC-camera-img\r\n         avccameraimgActive =");
            // Index 10 supplies the three AVC camera image variables: ID here, then Visible and
            // DefaultValue.
            Write(ViewBag.generalParameters[10].ID);
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
            Write(ViewBag.generalParameters[10].Visible);
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
            Write(ViewBag.generalParameters[10].DefaultValue);
            WriteLiteral(";\r\n        //----#endregion\r\n\r\n        //----#region SWBCNCL\r\n        gpSWBCNCLActive =");
            // Index 1 feeds the SWBCNCL group in the same order as index 0 feeds the WIMCNCL
            // group: ID, Active, DefaultValue, Visible.
            Write(ViewBag.generalParameters[1].ID);
            WriteLiteral(";\r\n         gpSWBCNCLActive =");
            Write(ViewBag.generalParameters[1].Active);
            WriteLiteral(";\r\n         gpSWBCNCLDefaultValue=");
            Write(ViewBag.generalParameters[1].DefaultValue);
            WriteLiteral(";\r\n        gpSWBCNCLVisible =");
            Write(ViewBag.generalParameters[1].Visible);
            WriteLiteral(";\r\n        //----#endregion\r\n        //----#region SI02\r\n           SI02Table=");
            // SI02Table takes index 22's DefaultValue, with the same encoding as every other Write
            // into this script.
            Write(ViewBag.generalParameters[22].DefaultValue);
            WriteLiteral(";\r\n        //----#endregion\r\n\r\n\r\n         //----#region DCCMRIMGOverload\r\n         DCCMRIMGOverload=");
            // ViewBag.mlaneconfigurationdtl is written through the same HTML-encoding Write. Plain
            // numeric text passes unchanged, but quotes or ampersands would reach the script as
            // entities rather than as JavaScript characters.
            Write(ViewBag.mlaneconfigurationdtl);
            WriteLiteral(";\r\n        //----#DCCMRIMGOverload\r\n          AutoVehicleNo =");
            // Indexes 28 and 29 supply AutoVehicleNo and CustomerNo. CustomerNo drives the next
            // statement.
            Write(ViewBag.generalParameters[28].DefaultValue);
            WriteLiteral(";\r\n          CustomerNo =");
            Write(ViewBag.generalParameters[29].DefaultValue);
            // Runs as soon as the browser parses the script. The markup above already exists at
            // that point, so the selector finds divCTrxnNo, and jQuery's $ must already be
            // defined. With CustomerNo 1 the Trxn No label shows; with 0 it hides.
            WriteLiteral(";\r\n\r\n        CustomerNo == 1 ? $(\"#divCTrxnNo\").show() : $(\"#divCTrxnNo\").hide();\r\n\r\n         if (");
            // Session.GetInt32 yields null when the key is absent, and ?? 0 turns that into 0, so
            // the emitted test reads 0 == 1 and nothing is hidden. With ProjectTypeID 1 the
            // browser evaluates if (1 == 1). The decision is made client-side from a literal the
            // server wrote. Reading Session needs session middleware configured for the request.
            Write(this.Context.Session.GetInt32("ProjectTypeID") ?? 0);
            // Hides the search controls, project information, weighbridge parameters, all panels
            // and footer log, and unchecks the three weighbridge checkboxes by removing their
            // checked attribute. jQuery calls on a selector that matches no element do nothing,
            // and hiding an element that is already hidden leaves it hidden, so the list's repeats
            // and order have no effect on the result.
            WriteLiteral(@" == 1)
         {
            $(""#tblSearchControls"").hide();
        $(""#divProjectInformation"").hide();
        $(""#divWBParameters"").hide();
        $(""#divCPnl"").hide();
        $(""#divLogMMDetail"").hide();
        $(""#divTransPrint"").hide();
        $(""#TareWeigmentInfoPanelLoaderlbl"").hide();
        $(""#TareWeigmentInfoPanelLoader"").hide();
        $(""#GRInfoPanelLoaderlbl"").hide();
        $(""#GRInfoPanelLoader"").hide();
        $(""#NetWeigmentInfoPanelLoaderlbl"").hide();
        $(""#NetWeigmentInfoPanelLoader"").hide();
        $(""#DelvInfoPanelLoader"").hide();
            $(""#DelvInfoPanelLoaderlbl"").hide();
            $(""#SIVDDlbl"").hide();
            $(""#divCPV"").hide();
            $(""#divCPlantdetails"").hide();
            $(""#divCDrpPlantDetails"").hide();
            $(""#divCTrxnNo"").hide();
            $(""#chkWIMCNCL"").attr(""checked"", false);
            $(""#chkSWBCNCL"").attr(""checked"", false);
            $(""#chkavccamimg"").attr(""checked"", false);
            $(""#divCDrpDetails"").hide();
            $(""#divCDrpWorkOrderDetails"").hide();
       
        $(""#divWBParameters"").hide();
        $(""#divCPnl"").hide();
        $(""#SIVDD"").hide();
        $(""#divCDrpDetails"").hide();
        $(""#divCDrpWorkOrderDetails"").hide();
        $(""#divCPlantdetails"").hide();
        $(""#divCDrpPlantDetails"").hide();
        $(""#divCTrxnNo"").hide();


         }

");
        }

        /// <summary>
        /// Set by the Razor activator before ExecuteAsync runs; it turns model expressions into
        /// ModelExpression instances for tag helpers.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }

        /// <summary>
        /// Injected URL helper that builds links from route values for the current request.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }

        /// <summary>
        /// Injected helper for invoking view components by name from the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }

        /// <summary>
        /// Injected helper that serializes objects to JSON for embedding in the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }

        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
