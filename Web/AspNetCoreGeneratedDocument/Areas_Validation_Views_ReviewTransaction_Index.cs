/*
 * Renders the transaction review filter page as a Razor view. A single run of ExecuteAsync writes
 * literal markup, empty-valued attributes, one synchronous partial and a closing inline script
 * into the page output, in document order, and the shared layout then wraps that output. The
 * markup holds a filter form with date ranges, lane, plaza, transaction type and class selects,
 * gauge and chart containers, and export buttons; many of these are left empty. Server data enters
 * only near the end: a session flag in a hidden input, fixed positions of
 * ViewBag.generalParameters, ViewBag.mlaneconfigurationdtl, and session and ViewData values pushed
 * into a client-side parameter array. Most of those values are written as bare script expressions,
 * so the controller and session must supply each one in a form that parses as JavaScript.
 */
#pragma warning disable 1591

namespace AspNetCoreGeneratedDocument
{
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// The Identifier metadata links this class to the view path, so the Razor view engine resolves
    /// /Areas/Validation/Views/ReviewTransaction/Index.cshtml to this type.
    /// CreateNewOnMetadataUpdate makes hot reload load a new type instead of editing this one in
    /// place. The model type is dynamic, and the page body never reads Model.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Validation/Views/ReviewTransaction/Index.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Validation_Views_ReviewTransaction_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // This script tag becomes the first thing in the page body. Assigning Layout on the
            // next line, after the tag is already written, still works because the layout is
            // applied only after ExecuteAsync finishes, and it then places this whole output where
            // it renders the body.
            WriteLiteral("<script src=\"/js/plugins.js\"></script>\r\n");
            Layout = "~/Views/Shared/_Layout.cshtml";
            // The spans time-stamp and time and the div mld get no content from the server here,
            // so anything they show comes from client script. The literal stops partway through
            // the form start tag, right after method="post", so that the two attribute writes that
            // follow land inside that tag.
            WriteLiteral(@"<ol class=""breadcrumb"">
    <li><i class=""fa fa-clock-o fa-lg""></i>&nbsp;<span id=""time-stamp""></span></li>
</ol>
<div class=""box box-primary"" id=""mld0"">
    <div class=""overlay"" id=""LoadingDataTable"">
        <i class=""fa fa-refresh fa-spin"" id=""LoadingIcon""></i><br />
        <i id=""LoadingIcon"">Time Left: <span id=""time""></span> Minutes!</i><br /><br />
    </div>
    <div class=""box-body"" id=""mld""></div>
    <div class=""container-fluid"">

        <div class=""row"">
            <div class=""col-lg-12"">
                <fieldset id=""tagFilter"" class=""scheduler-border"">
                    <legend class=""scheduler-border"">Filters</legend>
                    <form id=""frmReview"" method=""post""");
            // Writes asp-controller with an empty value. With a value count of 0,
            // BeginWriteAttribute writes the prefix at once and EndWriteAttribute adds the closing
            // quote, which gives asp-controller="". The integer arguments are offsets into the
            // .cshtml source used for instrumentation; they do not change the markup. No tag
            // helper processes this form here, so the browser receives these as plain attributes,
            // and with no action attribute a native submit posts to the current URL.
            BeginWriteAttribute("asp-controller", " asp-controller=\"", 2581, "\"", 2598, 0);
            EndWriteAttribute();
            // Uses the same empty-attribute pattern as asp-controller. The closing > of the form
            // tag comes from the next literal.
            BeginWriteAttribute("asp-action", " asp-action=\"", 2599, "\"", 2612, 0);
            EndWriteAttribute();
            // The Transaction group pairs a start input and an end input, and only the end input
            // carries the yy-mm-dd placeholder. maxlength 50 caps what a user can type into each
            // one. The literal stops inside the start input's tag so that required and autofocus
            // can be written onto it.
            WriteLiteral(@">
                        <div class=""row"">
                            <datalist id=""customers"">
                                <tbody></tbody>
                            </datalist>
                        </div>
                        <div class=""row"">
                            <div class=""col-lg-4 col-md-4 col-xs-4 br one"">
                                <h4 style=""color:#000;"">Date</h4>
                                <div class=""form-group"" style=""width:98%"">
                                    <label for=""lblTransaction"" class=""control-label"">
                                        Transaction
                                    </label>
                                    <div class=""input-group"">
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0"" class=""form-control"" type=""text"" id=""txtStartTimeTrans"" maxlength=""50""");
            // required="" still makes txtStartTimeTrans mandatory, because HTML boolean attributes
            // take effect by being present, whatever their value. A native submit is blocked while
            // this field is blank.
            BeginWriteAttribute("required", " required=\"", 7504, "\"", 7515, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            // Several inputs below also carry autofocus. Browsers focus only the first one in
            // document order, which is this one.
            BeginWriteAttribute("autofocus", " autofocus=\"", 7535, "\"", 7547, 0);
            EndWriteAttribute();
            WriteLiteral(@"/>
                                        <div style=""clear:both""></div>
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0"" type=""text"" class=""form-control"" id=""txtEndTimeTrans"" maxlength=""50"" required autocomplete=""off""");
            // Here autofocus lands on txtEndTimeTrans, with the same empty value as the other
            // attribute writes.
            BeginWriteAttribute("autofocus", " autofocus=\"", 8400, "\"", 8412, 0);
            EndWriteAttribute();
            // Closes the Transaction group and writes the whole Deposit group. That group's
            // required and autocomplete attributes are literal text, and they produce the same
            // markup as the attribute writes used elsewhere. The literal then stops partway
            // through the class name of the Trip start input.
            WriteLiteral(@" placeholder=""yy-mm-dd"" />
                                    </div>
                                </div>
                                <br />
                                <div class=""form-group"" style=""width: 98%"">
                                    <label for=""lblDeposit"" class=""control-label"">
                                        Deposit
                                    </label>
                                    <div class=""input-group"">
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0;"" type=""text"" class=""form-control"" id=""txtStartTimeDeposit"" maxlength=""50"" required autocomplete=""off"" />
                                        <div style=""clear:both""></div>
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0"" type=""text"" class=""form-control"" id=""txtEndTimeDeposit"" maxlength=""50"" required autocomplete=""off"" placeholder=""yy-mm-dd"" />
                                    </div>
                                </div>
                                <br />
                                <div class=""form-group"" style=""width: 98%"">
                                    <label for=""lblTripStartTime"" class=""control-label"">
                                        Trip Time
                                    </label>
                                    <div class=""input-group"">
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0;"" type=""text"" class=""form-control ddlTripTi");
            // Finishes the class name split across two literals. The two writes join into
            // class="form-control ddlTripTime", the class txtTripEnd also carries, so a selector
            // on ddlTripTime reaches both trip inputs.
            WriteLiteral("me\" id=\"txtTripStart\" maxlength=\"50\"");
            // As with txtStartTimeTrans, required and autofocus are written empty-valued onto
            // txtTripStart.
            BeginWriteAttribute("required", " required=\"", 10502, "\"", 10513, 0);
            EndWriteAttribute();
            WriteLiteral(" autocomplete=\"off\"");
            BeginWriteAttribute("autofocus", " autofocus=\"", 10533, "\"", 10545, 0);
            EndWriteAttribute();
            // txtTripEnd has required and autocomplete as literal text; only its autofocus comes
            // from the attribute write that follows.
            WriteLiteral(@"/>
                                        <div style=""clear:both""></div>
                                        <span class=""input-group-addon"" style=""border-right:0;color:#000;"">
                                            <i class=""glyphicon glyphicon-calendar""></i>
                                        </span>
                                        <input style=""border-left:0"" type=""text"" class=""form-control ddlTripTime"" id=""txtTripEnd"" maxlength=""50"" required autocomplete=""off""");
            BeginWriteAttribute("autofocus", " autofocus=\"", 11340, "\"", 11352, 0);
            EndWriteAttribute();
            // The Lane area holds two multi-selects, ddlLane and ddlLaneMode, side by side and
            // written with no options, so they are empty until client script fills them. A fixed
            // 174px height with overflow-y scroll is repeated on the list selects, so they scroll
            // instead of growing.
            WriteLiteral(@" placeholder=""yy-mm-dd"" />
                                    </div>
                                </div>
                                <br />
                                <div class=""row"">
                                    <div class=""col-md-6"">
                                        <div class=""form-group"">
                                            <label for=""lblLane"" class=""control-label"">
                                                Lane
                                            </label>
                                            <select class=""form-control input-sm ddlLane"" id=""ddlLane""");
            // multiple="" turns ddlLane into a multi-select in the same way required works: its
            // presence is enough.
            BeginWriteAttribute("multiple", " multiple=\"", 15180, "\"", 15191, 0);
            EndWriteAttribute();
            WriteLiteral(@" style=""height: 174px; overflow-y: scroll;""></select>
                                        </div>
                                    </div>
                                    <div class=""col-md-6"">
                                        <div class=""form-group"">
                                            <select class=""form-control input-sm"" id=""ddlLaneMode"" multiple=""multiple"" style=""height: 174px; overflow-y: scroll;""></select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                            <select class=""form-control input-sm"" id=""ddlPlaza"" onchange=""ChangedPlaza()""");
            // ddlPlaza calls the global function ChangedPlaza on every change, so that function
            // has to exist by the time a user picks a plaza. important is not a standard HTML
            // attribute. It is written as important="" and matters only to selectors or scripts
            // that look for it.
            BeginWriteAttribute("important", " important=\"", 15908, "\"", 15920, 0);
            EndWriteAttribute();
            // The Rate & Amount column holds ten gauge containers, gauge-Tag through gauge-Tag10,
            // and three canvases: radarPFI, radarLIS and radarPerc. The server sends none of them
            // any content. On each canvas, the width and height attributes set the drawing size in
            // pixels, and the inline style sets the displayed size.
            WriteLiteral(@" style=""height: 174px; overflow-y: scroll;""></select>
                            <div class=""col-lg-4 col-md-4 col-xs-4 one"">
                                <h4 style=""color:#000;"">Rate & Amount</h4>
                                &nbsp;
                                <b>
                                    Tag Transaction:
                                </b>
                                <div>
                                    <div id=""gauge-Tag""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    Tag Amount:
                                </b>
                                <div>
                                    <div id=""gauge-Tag2""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    Finalized Transactions:
                                </b>
                                <div>
                                    <div id=""gauge-Tag3""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    Finalized Amount:
                                </b>
                                <div>
                                    <div id=""gauge-Tag4""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    Access Transaction:
                                </b>
                                <div>
                                    <div id=""gauge-Tag5""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    Access Amount:
                                </b>
                                <div>
                                    <div id=""gauge-Tag6""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    About to Reject Full:
                                </b>
                                <div>
                                    <div id=""gauge-Tag7""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    About to Reject Full Amount:
                                </b>
                                <div>
                                    <div id=""gauge-Tag8""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    About to Reject:
                                </b>
                                <div>
                                    <div id=""gauge-Tag9""  class=""canvas-box-rev""></div>
                                </div>
                                <br>
                                <b>
                                    About to Reject Amount:
                                </b>
                                <div>
                                    <div id=""gauge-Tag10""  class=""canvas-box-rev""></div>
                                </div>
                                &nbsp;
                                    <div class=""col-md-12 form-group"">
                                        <div class=""chart"">
                                            <canvas id=""radarPFI"" width=""410"" height=""272"" style=""-webkit-tap-highlight-color: rgba(0, 0, 0, 0)""></canvas>
                                        </div>
                                    </div>
                                    <div class=""col-md-12 form-group"">
                                        <div class=""chart"">
                                            <canvas id=""radarLIS"" width=""480"" height=""160"" style=""-webkit-tap-highlight-color: rgba(0, 0, 0, 0); height: 160px; width: 480px;""></canvas>
                                        </div>
                                    </div>
                                    <div class=""col-md-12 form-group"">
                                        <div class=""chart"">
                                            <canvas id=""radarPerc"" width=""480"" height=""280"" style=""-webkit-tap-highlight-color: rgba(0, 0, 0, 0); height: 280px; width: 560px;""></canvas>
                                        </div>
                                    </div>
                            </div>
                            <div class=""col-lg-4 col-md-4 col-xs-4 one"">
                                <h4 style=""color:#000;"">Other Filters</h4>
                                <div class=""form-group"">
                                    <label for=""lblTransactionType"" class=""control-label"">
                                        Transaction Type
                                    </label>
                                    <div class=""input-group"">
                                        <select class=""form-control ddlTransactionType"" id=""ddlDailyTransType"" style=""max-width: 100%;width:90%; height: 174px; overflow-y: scroll""  onchange=""CheckTransactionType('Daily')""");
            // The Daily, Audit and Collection type selects share the class ddlTransactionType and
            // the same seven options. Each onchange passes its own list name to
            // CheckTransactionType, which tells the handler which of the three lists changed. The
            // option values are the exact strings script reads, including the space in Invalid Tag
            // and No Tag.
            BeginWriteAttribute("multiple", " multiple=\"", 26502, "\"", 26513, 0);
            EndWriteAttribute();
            WriteLiteral(@" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""Tag"">Tag</option>
                                            <option value=""Cash"">Cash</option>
                                            <option value=""Credit"">Credit</option>
                                            <option value=""Coupon"">Coupon</option>
                                            <option value=""Free"">Free</option>
                                            <option value=""Invalid Tag"">Invalid Tag</option>
                                            <option value=""No Tag"">No Tag</option>
                                        </select>
                                    </div>
                                    <div class=""input-group"">
                                        <select class=""form-control ddlTransactionType"" id=""ddlAuditTransType"" style=""max-width: 100%;width:90%; height: 174px; overflow-y: scroll""  onchange=""CheckTransactionType('Audit')""");
            // The Audit list repeats the Daily pattern, and its onchange passes 'Audit'.
            BeginWriteAttribute("multiple", " multiple=\"", 26983, "\"", 26994, 0);
            EndWriteAttribute();
            WriteLiteral(@" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""Tag"">Tag</option>
                                            <option value=""Cash"">Cash</option>
                                            <option value=""Credit"">Credit</option>
                                            <option value=""Coupon"">Coupon</option>
                                            <option value=""Free"">Free</option>
                                            <option value=""Invalid Tag"">Invalid Tag</option>
                                            <option value=""No Tag"">No Tag</option>
                                        </select>
                                    </div>
                                    <div class=""input-group"">
                                        <select class=""form-control ddlTransactionType"" id=""ddlCollectionTransType"" style=""max-width: 100%;width:90%; height: 174px; overflow-y: scroll""  onchange=""CheckTransactionType('Collection')""");
            // The Collection list repeats the same pattern, and its onchange passes 'Collection'.
            BeginWriteAttribute("multiple", " multiple=\"", 27470, "\"", 27481, 0);
            EndWriteAttribute();
            WriteLiteral(@" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""Tag"">Tag</option>
                                            <option value=""Cash"">Cash</option>
                                            <option value=""Credit"">Credit</option>
                                            <option value=""Coupon"">Coupon</option>
                                            <option value=""Free"">Free</option>
                                            <option value=""Invalid Tag"">Invalid Tag</option>
                                            <option value=""No Tag"">No Tag</option>
                                        </select>
                                    </div>
                                </div>
                                <div class=""form-group"">
                                    <label for=""lblTransactionClass"" class=""control-label"">
                                        Transaction Class
                                    </label>
                                    <div>
                                        <select class=""form-control ddlTransactionClass"" id=""ddlDailyTransClass""");
            // The Daily class list gets multiple through an attribute write. The Audit and
            // Collection class lists below carry multiple="multiple" inline, which the browser
            // treats the same way.
            BeginWriteAttribute("multiple", " multiple=\"", 28036, "\"", 28047, 0);
            EndWriteAttribute();
            WriteLiteral(" style=\"height: 174px; overflow-y: scroll;\"");
            BeginWriteAttribute("important", " important=\"", 28091, "\"", 28103, 0);
            EndWriteAttribute();
            // Each class list offers values 1 to 12. multiple-size-max is not a standard
            // attribute, so the browser does not enforce the 5; it matters only to code that reads
            // the attribute. The Other Filters selects wimlanecancel, swbcancel and pfimgiav are
            // written with no options; the script at the end exposes general-parameter values
            // under matching region names. The showtag box starts with both visibility:hidden and
            // display:none, so showing it needs both changed. Reset is an anchor with no href, so
            // it does nothing without a click handler.
            WriteLiteral(@" onchange=""CheckTransactionClass('Daily')"" multiple-size-max=""5"" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""1"">1</option>
                                            <option value=""2"">2</option>
                                            <option value=""3"">3</option>
                                            <option value=""4"">4</option>
                                            <option value=""5"">5</option>
                                            <option value=""6"">6</option>
                                            <option value=""7"">7</option>
                                            <option value=""8"">8</option>
                                            <option value=""9"">9</option>
                                            <option value=""10"">10</option>
                                            <option value=""11"">11</option>
                                            <option value=""12"">12</option>
                                        </select>
                                    </div>
                                    <div>
                                        <select class=""form-control ddlTransactionClass"" id=""ddlAuditTransClass"" style=""height: 174px; overflow-y: scroll;""  onchange=""CheckTransactionClass('Audit')"" multiple-size-max=""5"" multiple=""multiple"" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""1"">1</option>
                                            <option value=""2"">2</option>
                                            <option value=""3"">3</option>
                                            <option value=""4"">4</option>
                                            <option value=""5"">5</option>
                                            <option value=""6"">6</option>
                                            <option value=""7"">7</option>
                                            <option value=""8"">8</option>
                                            <option value=""9"">9</option>
                                            <option value=""10"">10</option>
                                            <option value=""11"">11</option>
                                            <option value=""12"">12</option>
                                        </select>
                                    </div>
                                    <div>
                                        <select class=""form-control ddlTransactionClass"" id=""ddlCollectionTransClass"" style=""height: 174px; overflow-y: scroll;""  onchange=""CheckTransactionClass('Collection')"" multiple-size-max=""5"" multiple=""multiple"" tabindex=""1"" aria-hidden=""true"">
                                            <option value=""1"">1</option>
                                            <option value=""2"">2</option>
                                            <option value=""3"">3</option>
                                            <option value=""4"">4</option>
                                            <option value=""5"">5</option>
                                            <option value=""6"">6</option>
                                            <option value=""7"">7</option>
                                            <option value=""8"">8</option>
                                            <option value=""9"">9</option>
                                            <option value=""10"">10</option>
                                            <option value=""11"">11</option>
                                            <option value=""12"">12</option>
                                        </select>
                                    </div>
                                </div>
                                <div class=""row"">
                                    <div class=""col-lg-12 col-md-12 col-xs-12"">
                                        <div class=""form-group"">
                                            <label for=""lblWimLaneCncl"" class=""control-label"">
                                                Wim/Lane Cancellation
                                            </label>
                                            <select class=""form-control ddlOther"" id=""wimlanecancel"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""row"">
                                    <div class=""col-lg-12 col-md-12 col-xs-12"">
                                        <div class=""form-group"">
                                            <label for=""lblSwbCncl"" class=""control-label"">
                                                Switch Cancellation
                                            </label>
                                            <select class=""form-control ddlOther"" id=""swbcancel"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                                <div class=""row"">
                                    <div class=""col-lg-12 col-md-12 col-xs-12"">
                                        <div class=""form-group"">
                                            <label for=""lblPFImgIav"" class=""control-label"">
                                                P&F Image IAV
                                            </label>
                                            <select class=""form-control ddlOther"" id=""pfimgiav"">
                                            </select>
                                        </div>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div class=""row"">
                            <div class=""col-sm-12 col-md-12 col-lg-12"">
                                <a class=""btn btn-md btn-social btn-google pull-right"" id=""btnReset"">
                                    <i class=""fa fa-refresh""></i>Reset
                                </a>
                                <button class=""btn btn-md btn-social btn-dropbox pull-right"" type=""submit"" id=""btnRun"">
                                    <i class=""fa fa-play""></i>Run
                                </button>
                            </div>
                        </div>
                    </form>
                </fieldset>
            </div>
        </div>
        <div id=""reviewChart"">
            <div class=""row"">
                <div class=""col-lg-12"">

                    <div class=""box box-success"" id=""showtag"" style=""margin-bottom: 12px; visibility:hidden; display: none;"">
                        <div class=""box-header with-border"">
                            <b>AVC Camera Image</b>

                            <div class=""box-tools pull-right"">
                                <button type=""button"" id=""hidetag"" class=""btn btn-box-tool""><i class=""fa fa-minus""></i></button>
                            </div>
                        </div>
                        <div class=""box-body no-padding"">
                            <div class=""row"">
                                <div class=""col-md-3"" id=""colImgA"">
                                </div>
                                <div class=""col-md-3"" id=""colImgB"">
                                </div>
                                <div class=""col-md-3"" id=""colImgC"">
                                </div>
                                <div class=""col-md-3"" id=""colInfo"">
                                    <table id=""allDetails"" class=""table table-condensed"">
                                        <tr>
                                            <th style=""width:10px"">
                                            </th>
                                            <th>
                                            </th>
                                        </tr>
                                    </table>
                                </div>
                            </div>
                            <table id=""avcImage"" class=""table table-condensed"">
                                <tr>
                                    <th style=""width:10px"">
                                    </th>
                                    <th>
                                    </th>
                                </tr>
                            </table>

                        </div>
                    </div>
                          ");
            // Html.Partial renders _RevertValidate synchronously and writes its HTML at this
            // point, inside the reviewChart area and after the hidden image box. The partial's
            // result is HTML content, so Write inserts it without encoding.
            Write(Html.Partial("_RevertValidate"));
            // The three export controls, btnExcelWim, btnExcelWini and btnExcelIav, are anchors
            // with no href, and the CS History button is type="button" with no handler attribute.
            // None of them acts without client script. The hidden input at the end passes a
            // session flag to the browser.
            WriteLiteral(@"
                    <div id=""tag"">
                        <div class=""col-lg-12"">
                            <a class=""btn btn-md btn-social btn-dropbox pull-right"" id=""btnExcelWim"">
                        <i class=""fa fa-file-excel-o""></i>Export
                            </a>
                            <button class=""btn btn-md btn-social btn-dropbox pull-right"" type=""button"">
                                <i id=""cshistory""></i> CS History

                            </button>
                        </div>

                        <div id=""tag"">
                        <div class=""col-lg-12"">
                            <a class=""btn btn-md btn-social btn-dropbox pull-right"" id=""btnExcelWini"">
                        <i class=""fa fa-file-excel-o""></i>Export
                            </a>
                        </div>

                        <div id=""tag"">
                        <div class=""col-lg-12"">
                            <a class=""btn btn-md btn-social btn-dropbox pull-right"" id=""btnExcelIav"">
                        <i class=""fa fa-file-excel-o""></i>Export
                            </a>
                        </div>
                    </div>
                </div>
            </div>
        </div>
    </div>
</div>
<input type=""hidden"" id=""IsNH_2_Configuration"" value=""");
            // GetString reads the session entry as a UTF-8 string. A missing key gives null, which
            // Write renders as nothing, leaving value="". The value is HTML-encoded inside the
            // attribute. Context.Session throws if session middleware is not configured for the
            // request.
            Write(Context.Session.GetString("IsNH_2_Configuration"));
            // Opens the inline script. It runs as soon as the browser parses it, once all the
            // markup above is in the DOM. Its bare assignments create globals that other script
            // can read by name.
            WriteLiteral(@""" />
<script type=""text/javascript"">

        //---#region WimLaneCncl
        gpWIMCNCLID =");
            // generalParameters is read by fixed position: 0 for WimLaneCncl, 10 for AvcCameraImg,
            // 1 for SwbCncl, 17 for PFImgIav, 22 for gpTransTypeRedundancy, 24 for gpPlazaID, and
            // 28, 29 and 31 for the last three globals. The highest index is 31, so the list needs
            // at least 32 entries, in exactly that order. Each value is written bare after =, so a
            // null renders as nothing and leaves a line such as gpWIMCNCLID =; which does not
            // parse.
            Write(ViewBag.generalParameters[0].ID);
            WriteLiteral(";\r\n         gpWIMCNCLActive =");
            // Active, DefaultValue and Visible come from the same entry 0 as ID, so all four
            // globals in this region describe one parameter.
            Write(ViewBag.generalParameters[0].Active);
            WriteLiteral(";\r\n         gpWIMCNCLDefaultValue=");
            Write(ViewBag.generalParameters[0].DefaultValue);
            WriteLiteral(";\r\n        gpWIMCNCLVisible =");
            Write(ViewBag.generalParameters[0].Visible);
            WriteLiteral(";\r\n        //---endregion\r\n        //---#region AvcCameraImg\r\n        gpavccameraimgID =");
            // For the AvcCameraImg region, only ID, Visible and DefaultValue of entry 10 are
            // emitted; no Active global is written for it.
            Write(ViewBag.generalParameters[10].ID);
            WriteLiteral(";\r\n        gpavccameraimgVisible =");
            Write(ViewBag.generalParameters[10].Visible);
            WriteLiteral(";\r\n        gpavccameraimgdvalue=");
            Write(ViewBag.generalParameters[10].DefaultValue);
            WriteLiteral(";\r\n        //---endregion\r\n        //---#region SwbCncl\r\n        gpSWBCNCLID =");
            // Entry 1 fills the SwbCncl globals with the same four fields and the same order as
            // the WimLaneCncl region.
            Write(ViewBag.generalParameters[1].ID);
            WriteLiteral(";\r\n         gpSWBCNCLActive =");
            Write(ViewBag.generalParameters[1].Active);
            WriteLiteral(";\r\n         gpSWBCNCLDefaultValue=");
            Write(ViewBag.generalParameters[1].DefaultValue);
            WriteLiteral(";\r\n        gpSWBCNCLVisible =");
            Write(ViewBag.generalParameters[1].Visible);
            WriteLiteral(";\r\n        //---endregion\r\n        //---#region PFImgIav\r\n        gpPFImgIavID =");
            // Entry 17 fills the PFImgIav globals, again with ID, Active, DefaultValue and
            // Visible.
            Write(ViewBag.generalParameters[17].ID);
            WriteLiteral(";\r\n        gpPFImgIavActive =");
            Write(ViewBag.generalParameters[17].Active);
            WriteLiteral(";\r\n        gpPFImgIavDefaultValue=");
            Write(ViewBag.generalParameters[17].DefaultValue);
            WriteLiteral(";\r\n        gpPFImgIavVisible =");
            Write(ViewBag.generalParameters[17].Visible);
            // chosen('destroy') runs on the three ddlTransactionType selects written above, and
            // .not('input') leaves out any input that shares the class. This line runs during
            // parsing, so jQuery and the chosen plugin must already be loaded when it is reached.
            WriteLiteral(";\r\n        //---endregion\r\n\r\n        //---#region Daily/Audit/Collection Redundancy\r\n        $('.ddlTransactionType').not('input').chosen('destroy');\r\n        gpTransTypeRedundancy =");
            // Only the DefaultValue of entry 22 is used, written bare into gpTransTypeRedundancy.
            Write(ViewBag.generalParameters[22].DefaultValue);
            WriteLiteral(";\r\n        mlaneconfigurationdtl =");
            // mlaneconfigurationdtl is written bare and HTML-encoded like every plain Write, so
            // the value must still be a valid script expression after encoding.
            Write(ViewBag.mlaneconfigurationdtl);
            WriteLiteral(";\r\n        gpPlazaID =");
            // gpPlazaID comes from entry 24 of generalParameters. It is separate from
            // ViewData["PlazaID"], which the parameter pushes below use.
            Write(ViewBag.generalParameters[24].DefaultValue);
            WriteLiteral(";\r\n        //---endregion\r\n        //---#region AutoVehicleNo\r\n        AutoVehicleNo =");
            // AutoVehicleNo takes the DefaultValue of entry 28, written bare like the values
            // above.
            Write(ViewBag.generalParameters[28].DefaultValue);
            WriteLiteral(";\r\n        //---endregion\r\n         CustomerNo =");
            // CustomerNo comes from entry 29 and DQRPenaltyPer from entry 31, the highest index
            // this page reads.
            Write(ViewBag.generalParameters[29].DefaultValue);
            WriteLiteral(";\r\n        DQRPenaltyPer =");
            Write(ViewBag.generalParameters[31].DefaultValue);
            WriteLiteral(";\r\n\r\n        parameter.push({ Param: \"ProjectTypeID\", Value: ");
            // GetInt32 returns null for a missing key and Write emits nothing for null, which
            // would leave "Value: ," and a syntax error. A syntax error stops the whole script
            // block, including the global assignments above, so a missing ProjectTypeID is
            // written as null.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            // The page never declares parameter, so it must already be an array in scope when this
            // block runs. Each push appends one object and never replaces an earlier one, so a
            // Param name pushed twice appears twice, in the order written here. Key entries carry
            // quoted string values, while the ID entries are bare numbers tagged with DbType
            // int32.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""Key"", Value: ""transactiontype""});
        parameter.push({ Param: ""KeyAccess"", Value: ""transactionclass""});
        parameter.push({ Param: ""ProjectTypeID"", Value: ");
            // This second ProjectTypeID entry uses the same null fallback as the first one.
            Write((object)Context.Session.GetInt32("ProjectTypeID") ?? "null");
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""KeyDailyTransClass"", Value: ""dailytransclass""});
        parameter.push({ Param: ""KeyAuditTransClass"", Value: ""audittransclass""});
        parameter.push({ Param: ""KeyCollectTransClass"", Value: ""collectiontransclass""});
        parameter.push({ Param: ""ProjectID"", Value: ");
            // ProjectID is written bare: the session must hold it, or the script block fails to
            // parse.
            Write(Context.Session.GetInt32("ProjectID"));
            // These Key entries pass the literal strings collectiontranstype, audittranstype,
            // dailytranstype and parent as their values.
            WriteLiteral(@", DbType: ""int32"" });
        parameter.push({ Param: ""KeyCollectTransType"", Value: ""collectiontranstype""});
        parameter.push({ Param: ""KeyAuditTransType"", Value: ""audittranstype""});
        parameter.push({ Param: ""KeyDailyTransType"", Value: ""dailytranstype""});
        parameter.push({ Param: ""KeyParent"", Value: ""parent""});
        parameter.push({ Param: ""PlazaID"", Value: ");
            // ViewData["PlazaID"] is written bare as well. The controller has to set it, because a
            // missing entry renders nothing and leaves Value: , in the script.
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n         parameter.push({ Param: \"ProjectID\", Value: ");
            Write(Context.Session.GetInt32("ProjectID"));
            // The Show and Hide entries pass "1" and "0" as quoted strings, not numbers, so code
            // reading them gets string values.
            WriteLiteral(@", DbType: ""int32""});
        parameter.push({ Param: ""KeywimLaneCancellation"", Value: ""wimlanecancellation""});
         parameter.push({ Param: ""KeywimLaneCancellationShow"", Value: ""1""});
        parameter.push({ Param: ""KeywimLaneCancellationHide"", Value: ""0""});
        parameter.push({ Param: ""KeyswitchCancellation"", Value: ""switchcancellation""});
         parameter.push({ Param: ""KeyswitchCancellationShow"", Value: ""1""});
        parameter.push({ Param: ""KeyswitchCancellationHide"", Value: ""0""});
        parameter.push({ Param: ""ProjectID"", Value: ");
            // Each push reads ProjectID from the session again; all of them see the same value
            // within one request.
            Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"UserID\", Value: ");
            // UserID also comes from ViewData and is written bare, so it must be set to a number
            // for the script to parse.
            Write(ViewData["UserID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"PlazaID\", Value:  ");
            Write(ViewData["PlazaID"]);
            WriteLiteral(", DbType: \"int32\" });\r\n        parameter.push({ Param: \"ProjectID\", Value: ");
            Write(Context.Session.GetInt32("ProjectID"));
            WriteLiteral(", DbType: \"int32\" });");
            // Closes the script block. Nothing is written after it, so this block is the last part
            // of the page body the layout receives.
            WriteLiteral("\r\n\r\n</script>\r\n");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The Razor page activator sets every RazorInject property before ExecuteAsync runs, which
        /// is why the values are present even though the setters are private.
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
        /// Html is contextualized for this view before the body runs, so Html.Partial resolves
        /// _RevertValidate from this view's location.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
