/*
 * Builds a PDF report from a DataSet and writes it under the web root, returning the file name,
 * "error" or an empty string. GeneratePdf picks the data, heading and filter tables by report name
 * and opens the first part file. It draws the plaza details and a report-specific header into that
 * file, gives result columns their printed titles and adds running totals into instance members.
 * The data rows are then cut into one or more parts. Each part goes to WriteNewPdf on its own
 * task, together with the one shared Document, and the request waits for all of them. After that,
 * MergePdf joins the part folder into the final file and the first part's PdfDocument is closed if
 * it is still open. Totals, ReportName, valueFontSize, dtData1 and the stored exemption row live
 * on the instance, and most totals are added to rather than reset, so they carry over between
 * calls on the same object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Text;
using System.Threading.Tasks;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;


namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        /// <summary>
        /// Renders the report in ds to rootPath/pdfName.pdf. It returns "pdfName.pdf" on success,
        /// "error" when anything throws, and an empty string when ds is null or has fewer than
        /// three tables. Large results are drawn as parallel part files that MergePdf joins.
        /// Besides the file, it changes totals, counters and GeneratedByUserId on the instance.
        /// </summary>
        public string GeneratePdf(DataSet ds, string reportName, string pdfName, string loginUserName = "", bool pdfInLandcape = true, bool addSlNo = false)
        {
            // Holds one of three outcomes. It stays empty when the table guard fails. It becomes
            // pdfName + ".pdf" only after MergePdf has returned. The catch overwrites it with
            // "error". A caller can tell the three cases apart from this value alone, without
            // reading the log.
            string strResult = string.Empty;
            // Log buffer. Each line starts with a 24-hour time, so the start and finish stamps
            // give the rendering time to the second.
            StringBuilder sbPdfLog = new StringBuilder();
            // Written before the try, so the start stamp is already in the buffer when finally
            // writes the log. This holds even when ds is null or the first statement inside the
            // try throws.
            sbPdfLog.Append(DateTime.Now.ToString("HH:mm:ss") + "\tstart writing pdf\n");
            // One try covers the whole run, from the table guard to the final close of pdfDoc. Any
            // exception is caught here, including one rethrown from a part task through Wait. The
            // method then returns normally with "error" instead of propagating the exception to
            // the caller.
            try
            {
                // Needs at least three result tables. Otherwise nothing is drawn, the result stays
                // string.Empty and only the start line is logged. tcperformencetrafficrevenue and
                // anprandtcvrnaccuracy also read Tables[3], so they need four; with three, the
                // IndexOutOfRangeException is caught and the result is "error".
                if (ds != null && ds.Tables.Count > 2)
                {
                    // Stored on the instance before any drawing starts.
                    GeneratedByUserId = loginUserName;
                    // Built from the process working directory. The files land under wwwroot only
                    // when the process starts in the folder that contains wwwroot.
                    string rootPath = System.Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/";
                    // Per-call working folder for the part files, named only from the time of day.
                    // "hh" is the 12-hour clock and "ff" is hundredths of a second, so
                    // 14:05:09.123 gives "02050912".
                    string tempFolder = rootPath + DateTime.Now.ToString("hhmmssff") + "/";
                    // The header, filter table and plaza details are written through pdfDoc into
                    // 1.pdf. The first part passed to WriteNewPdf below is built with Order 1 and
                    // so receives this same path.
                    string partPdfName = tempFolder + "1.pdf";
                    // pdfName is joined to rootPath exactly as passed, with ".pdf" appended. For
                    // pdfName "ShiftReport" the merged file is rootPath + "ShiftReport.pdf", while
                    // the part files stay one folder deeper, in tempFolder. Two calls with the
                    // same pdfName target the same final path.
                    string finalPdfName = rootPath + pdfName + ".pdf";


                    //Developer report convert sp result Into Datatble

                    DataTable dtResult = ds.Tables[0];
                    // Both stay null only until the switch below. Every branch, the default
                    // included, assigns them, so the later header code and AddPlazaDetails never
                    // receive null from here, though they can receive an empty table.
                    DataTable dcHeadInfo = null;
                    DataTable dtFilter = null;
                    // Which result table plays which role. By default, 0 is the data rows, 1 is
                    // the heading info for AddPlazaDetails and 2 is the filter values for the
                    // header table. tcperformencetrafficrevenue takes its heading from 3 and its
                    // filters from 2. anprandtcvrnaccuracy sends table 1 to dtData1 for its
                    // totals, takes its heading from 2 and its filters from 3.
                    switch (reportName.ToLower())
                    {
                        // The case labels are compared with reportName.ToLower(), so any casing of
                        // the report name reaches its case. ToLower uses the current culture. The
                        // same lower-casing is repeated in every later test on the report name.
                        case "tcperformencetrafficrevenue":
                            dtResult = ds.Tables[0];
                            dcHeadInfo = ds.Tables[3];
                            dtFilter = ds.Tables[2];
                            break;
                        case "anprandtcvrnaccuracy":
                            dtResult = ds.Tables[0];
                            // dtData1 is an instance member, and this branch is the only place
                            // here that assigns it. The anprandtcvrnaccuracy totals loop later
                            // reads it. Every other report leaves it holding whatever an earlier
                            // call on this instance stored.
                            dtData1 = ds.Tables[1];
                            dcHeadInfo = ds.Tables[2];
                            dtFilter = ds.Tables[3];
                            break;
                        default:
                            // The default mapping serves every report name not listed above. That
                            // includes all the header-only reports and totals reports handled in
                            // the second switch, so their heading must be table 1 and their
                            // filters table 2.
                            dtResult = ds.Tables[0];
                            dcHeadInfo = ds.Tables[1];
                            dtFilter = ds.Tables[2];
                            break;
                    }

                    // count is taken before any column is removed. The exemption reports drop
                    // ExemptionOrder only later, long after this value has been used by the column
                    // loop, so count always matches the original column set.
                    int count = dtResult.Columns.Count;
                    // Entries are added in result-column order. The display list therefore keeps
                    // the result's order, minus ExemptionOrder. The second switch then sets each
                    // entry's title in place, without reordering or removing entries.
                    List<Columns> objColumnList = new List<Columns>();

                    // Matched with string.Contains against the lower-cased DataType.Name. Decimal,
                    // Int32 and Int64 columns are right-aligned. Double ("double") and Single
                    // ("single") do not occur in this list, so they stay left-aligned along with
                    // strings and dates.
                    string align_right = "decimal,int32,int64,float";
                    // The FileInfo is used only to reach the parent folder of 1.pdf, which is
                    // tempFolder. No file is read or written through it.
                    FileInfo objFileInfo = new FileInfo(partPdfName);
                    // Creates tempFolder, which 1.pdf and all part files share. Create does
                    // nothing if the folder already exists.
                    objFileInfo.Directory!.Create();
                    // Creating the PdfWriter opens 1.pdf for writing at once, so its folder must
                    // already exist. That is why Directory.Create comes first. pdfDoc is
                    // write-only. It receives the plaza details and the header table through doc
                    // before any part task starts.
                    PdfDocument pdfDoc = new PdfDocument(new PdfWriter(partPdfName));
                    // Closing pdfDoc, directly or through doc.Close, then also closes the
                    // PdfWriter and its file stream, which releases 1.pdf.
                    pdfDoc.SetCloseWriter(true);
                    // pdfDoc was built with a writer only, so this flag finds no reader to close.
                    pdfDoc.SetCloseReader(true);
                    // Asks iText to also write out objects that nothing in the document refers to
                    // when pdfDoc is closed.
                    pdfDoc.SetFlushUnusedObjects(true);
                    // Every branch of the chain below assigns doc, so it is always set before use.
                    // The pdfInLandcape check afterwards may still replace it with a portrait
                    // document over the same pdfDoc.
                    Document doc;
                    // ReportName receives the lower-cased name for every report at this point,
                    // before the page size is chosen. The part-count choice near the end therefore
                    // compares against this call's report, not a value left over from an earlier
                    // call.
                    ReportName = reportName.ToLower();
                    // These are exact comparisons on the lower-cased name. These two names get the
                    // largest page in the chain. Every other name falls through to a smaller size.
                    if (reportName.ToLower().Equals("transactionsearch_nh2") || reportName.ToLower().Equals("transactionsearch"))
                    {
                        // Rotate swaps the A1 width and height, giving a landscape page. The
                        // header table, which uses all available width, stretches across that
                        // larger area.
                        doc = new Document(pdfDoc, PageSize.A1.Rotate());
                    }
                    else if (reportName.ToLower().Equals("euipdowntimesummaryreport"))
                    {
                        // A3 landscape for euipdowntimesummaryreport, whose title map below has 24
                        // columns.
                        doc = new Document(pdfDoc, PageSize.A3.Rotate());
                    }
                    else if (reportName.ToLower().Equals("wimoverloaddetail_nh2"))
                    {
                        // ReportName is assigned only here and for rssireport. The split at the
                        // end compares it with "wimoverloaddetail_nh2" to choose 80 or 2 parts.
                        ReportName = reportName.ToLower();
                        // The same A3 landscape page as euipdowntimesummaryreport.
                        doc = new Document(pdfDoc, PageSize.A3.Rotate());
                    }
                    else if (reportName.ToLower().Equals("rssireport"))
                    {
                        // Assigns the same lower-cased value that ReportName already received
                        // before this chain, so the member's value is unchanged.
                        ReportName = reportName.ToLower();
                        // A4 landscape, the same page the default branch uses.
                        doc = new Document(pdfDoc, PageSize.A4.Rotate());
                    }
                    else
                    {
                        // The page for every report not named above is A4 landscape. It stays so
                        // unless pdfInLandcape is false, in which case a portrait A4 document
                        // replaces it.
                        doc = new Document(pdfDoc, PageSize.A4.Rotate());

                    }
                    // A portrait request replaces the document built above with one at iText's
                    // default page size, A4 portrait, so the report-specific size is dropped. Both
                    // Document objects wrap the same pdfDoc.
                    if (!pdfInLandcape)
                        doc = new Document(pdfDoc, PageSize.A4); // For Potrait Pdf

                    //Developer Top Part sp Output Heading Information
                    AddPlazaDetails(doc, dcHeadInfo);

                    // count covers every result column. ExemptionOrder, in any casing, is kept out
                    // of the display list. It stays in dtResult except in the two exemption
                    // reports, which remove it later.
                    for (int index = 0; index < count; index++)
                    {
                        // The match is a substring test on the lower-cased type name, so only type
                        // names found inside align_right are right-aligned. Int16, Byte and
                        // unsigned integer columns stay left-aligned, because "int16", "byte" and
                        // "uint32" do not occur in the list.
                        if (!dtResult.Columns[index].ColumnName.Equals("ExemptionOrder", StringComparison.OrdinalIgnoreCase))
                            objColumnList.Add(new Columns
                            {
                                ColumnName = dtResult.Columns[index].ColumnName,
                                RightTextAlign = align_right.Contains(dtResult.Columns[index].DataType.Name.ToLower())
                            });
                    }

                    // Gives result columns their printed titles. A column whose name matches no
                    // entry gets "exclude_from_pdf" and is left out of ColCount. Matching is exact
                    // and case-sensitive. Reports without a case here keep ModifyColumnName as
                    // Columns initialises it, and so do faultsummaryreport, both exemption
                    // reports, fastagbankamountcomparison, dqrpaymentreport and rssireport, which
                    // have cases but set no titles.
                    switch (reportName.ToLower())
                    {
                        // Both shortage/excess variants share one case. The inner checks on the
                        // report name choose the title map and the column positions for the
                        // totals.
                        case "shortageexcess":
                        case "shortageexcess_nh2":
                            // Every entry in the display list receives either a title or the
                            // exclude marker. The list keeps its order and length, and only the
                            // marker decides what is printed.
                            foreach (Columns objColumn in objColumnList)
                            {
                                // This test gives the same answer for every column. Because it
                                // sits inside the loop, each column is matched against one map or
                                // the other, never a mix of the two.
                                if (reportName.ToLower() == "shortageexcess_nh2")
                                {

                                    // The _nh2 result carries an extra TcName column. That is why
                                    // the _nh2 totals loop below reads positions 5 to 13 while the
                                    // plain one reads 4 to 12.
                                    objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "OperationMonth" ? "Date" :
                                        objColumn.ColumnName == "ShiftsType" ? "Shift" :
                                        objColumn.ColumnName == "TCUserID" ? "User" :
                                        objColumn.ColumnName == "TcName" ? "TC Name" :
                                        objColumn.ColumnName == "ShiftOrigin" ? "Shift Origin" :
                                        objColumn.ColumnName == "TotalSyatemAmount" ? "System Amt." :
                                        objColumn.ColumnName == "TotalDeclareAmt" ? "Declare Amt." :
                                        objColumn.ColumnName == "TotalAuditAmount" ? "Audit Amt." :
                                        objColumn.ColumnName == "ShortageAmt" ? "Audit Shortage" :
                                        objColumn.ColumnName == "AccessAmt" ? "Audit Excess" :
                                        objColumn.ColumnName == "WimShortage" ? "WIM Shortage" :
                                        objColumn.ColumnName == "WimExcess" ? "WIM Excess" :
                                        objColumn.ColumnName == "DeclareShortage" ? "Net Shortage" :
                                        objColumn.ColumnName == "Declareexcess" ? "Net Excess" :
                                        "exclude_from_pdf";

                                }
                                else
                                {
                                    // The same map as _nh2 without TcName. A TcName column in a
                                    // plain shortageexcess result would therefore be marked
                                    // exclude_from_pdf and left out of ColCount.
                                    objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "OperationMonth" ? "Date" :
                                        objColumn.ColumnName == "ShiftsType" ? "Shift" :
                                        objColumn.ColumnName == "TCUserID" ? "User" :
                                        objColumn.ColumnName == "ShiftOrigin" ? "Shift Origin" :
                                        objColumn.ColumnName == "TotalSyatemAmount" ? "System Amt." :
                                        objColumn.ColumnName == "TotalDeclareAmt" ? "Declare Amt." :
                                        objColumn.ColumnName == "TotalAuditAmount" ? "Audit Amt." :
                                        objColumn.ColumnName == "ShortageAmt" ? "Audit Shortage" :
                                        objColumn.ColumnName == "AccessAmt" ? "Audit Excess" :
                                        objColumn.ColumnName == "WimShortage" ? "WIM Shortage" :
                                        objColumn.ColumnName == "WimExcess" ? "WIM Excess" :
                                        objColumn.ColumnName == "DeclareShortage" ? "Net Shortage" :
                                        objColumn.ColumnName == "Declareexcess" ? "Net Excess" :
                                        "exclude_from_pdf";
                                }
                            }

                            // The header table is drawn only when the filter table has a row; the
                            // totals below are computed either way. Reading a filter column that
                            // the result lacks throws ArgumentException, and the call ends with
                            // "error".
                            if (dtFilter.Rows.Count > 0)
                            {
                                // Filter values come from the first filter row only, and any
                                // further rows are ignored. DBNull.ToString() returns an empty
                                // string, so a null filter value prints as a blank instead of
                                // throwing.
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var shift = dtFilter.Rows[0]["Shift"].ToString();
                                var user = dtFilter.Rows[0]["UserID"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                // The print time is shown as the text the filter table carries. It
                                // is not formatted or derived from DateTime.Now here.
                                var generatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();

                                #region Header Design

                                // Eight columns of equal percentage width. UseAllAvailableWidth
                                // stretches the table to the usable width of the page chosen
                                // above, so the same header is wider on A1 than on A4.
                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                // The 15-point gaps above and below separate the header table from
                                // the plaza details before it and the data that follows. iText
                                // measures these in points.
                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                // The title is added before any label and value pair, so it comes
                                // first in the table's cell order.
                                AddHeader2Column(table, "Shortage Excess Report");

                                // The boolean argument alternates true, false down this list, one
                                // value per label and value pair. What it changes is decided
                                // inside AddCell2Column.
                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);
                                AddCell2Column(table, "To Date", Todate, true);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Shift", shift, true);
                                AddCell2Column(table, "Lane Direction", Direction, false);

                                // Added after AddPlazaDetails wrote to doc, so in 1.pdf the header
                                // table follows the plaza details. Rows that the parts add to the
                                // shared doc come after it.
                                doc.Add(table);


                                #endregion

                            }

                            if (reportName.ToLower() == "shortageexcess_nh2")
                            {

                                // The net position goes wholly to one side: the sum of
                                // DeclareShortage plus the sum of Declareexcess. Sums of −300 and
                                // 120 give −180, so TotalShortage = −180 and TotalExcess = 0. A
                                // net of exactly 0 sets both to 0. DataTable.Compute returns
                                // DBNull when every value in the column is null, and
                                // Convert.ToDecimal throws on DBNull.
                                if (dtResult != null && dtResult.Rows.Count > 0)
                                {
                                    // An empty filter string makes Compute sum over every row. The
                                    // two columns are summed separately and then added, so
                                    // shortage and excess offset each other before the sign
                                    // decides where the net goes.
                                    var sum = Convert.ToDecimal(dtResult.Compute("SUM(DeclareShortage)", string.Empty)) + Convert.ToDecimal(dtResult.Compute("SUM(Declareexcess)", string.Empty));
                                    if (Convert.ToDecimal(sum) < 0)
                                    {
                                        // The negative net is stored as it is, without flipping
                                        // the sign, so TotalShortage holds a value below zero.
                                        TotalShortage = Convert.ToDecimal(sum);
                                        TotalExcess = 0m;
                                    }
                                    else
                                    {
                                        TotalShortage = 0m;
                                        TotalExcess = Convert.ToDecimal(sum);
                                    }
                                }
                                //Developer total dtResulting
                                for (int X = 0; X < dtResult.Rows.Count; X++)
                                {
                                    // Columns are read by position, not by name. ItemArray[5] to
                                    // [13] are added, in order, to the nine totals on the left, so
                                    // a change in the result's column order changes which amount
                                    // lands in which total. A DBNull cell makes Convert.ToDecimal
                                    // throw, and the call ends with "error". These members are
                                    // only added to here and are never reset in this method.
                                    TotalSystemAmount += Convert.ToDecimal(dtResult.Rows[X].ItemArray[5]);
                                    TotalDeclareAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[6]);
                                    TotalAuditAmount += Convert.ToDecimal(dtResult.Rows[X].ItemArray[7]);
                                    ShortageAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[8]);
                                    AccessAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[9]);
                                    WimShortage += Convert.ToDecimal(dtResult.Rows[X].ItemArray[10]);
                                    WimExcess += Convert.ToDecimal(dtResult.Rows[X].ItemArray[11]);
                                    DeclareShortage += Convert.ToDecimal(dtResult.Rows[X].ItemArray[12]);
                                    Declareexcess += Convert.ToDecimal(dtResult.Rows[X].ItemArray[13]);
                                }
                            }
                            else
                            {
                                //Developer total dtResulting
                                for (int X = 0; X < dtResult.Rows.Count; X++)
                                {
                                    // The same nine totals, each one position earlier than in
                                    // _nh2, because this result has no TcName column.
                                    TotalSystemAmount += Convert.ToDecimal(dtResult.Rows[X].ItemArray[4]);
                                    // Positions 4 to 12 here, against 5 to 13 in _nh2. Titles are
                                    // still matched by column name, so only these totals depend on
                                    // column order.
                                    TotalDeclareAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[5]);
                                    TotalAuditAmount += Convert.ToDecimal(dtResult.Rows[X].ItemArray[6]);
                                    ShortageAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[7]);
                                    AccessAmt += Convert.ToDecimal(dtResult.Rows[X].ItemArray[8]);
                                    WimShortage += Convert.ToDecimal(dtResult.Rows[X].ItemArray[9]);
                                    WimExcess += Convert.ToDecimal(dtResult.Rows[X].ItemArray[10]);
                                    DeclareShortage += Convert.ToDecimal(dtResult.Rows[X].ItemArray[11]);
                                    Declareexcess += Convert.ToDecimal(dtResult.Rows[X].ItemArray[12]);

                                }
                            }
                            // For plain shortageexcess, TotalShortage and TotalExcess are not set
                            // at all. Only the _nh2 branch computes the net position, so the plain
                            // report sees whatever values those members already hold.
                            break;
                        // searchtransaction shares these titles and header. However, only
                        // transactionsearch and transactionsearch_nh2 get the A1 page chosen
                        // above, so searchtransaction prints on A4 landscape.
                        case "searchtransaction":
                        case "transactionsearch":
                            // Several titles equal the column name itself, such as
                            // FastagTransactionNumber, TagId and ProcessType. They still count as
                            // printed columns, since only the exclude marker is left out of
                            // ColCount.
                            foreach (Columns objColumn in objColumnList)
                            {
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "TransactionNumber" ? "Transaction Number" :
                                    objColumn.ColumnName == "FastagTransactionNumber" ? "FastagTransactionNumber" :
                                    objColumn.ColumnName == "DateTime" ? "Date & Time" :
                                    objColumn.ColumnName == "LaneNo" ? "Lane Name" :
                                    objColumn.ColumnName == "Shift" ? "Shift" :
                                    objColumn.ColumnName == "TCUserID" ? "TCUserID" :
                                    objColumn.ColumnName == "AuditDateTime" ? "AuditDateTime" :
                                    objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" :
                                    objColumn.ColumnName == "PaymentMeans" ? "Payment Means" :
                                    objColumn.ColumnName == "PaymentType" ? "Payment Type" :
                                    objColumn.ColumnName == "AVCClass" ? "AVC Class" :
                                    objColumn.ColumnName == "TcClass" ? "Tc Class" :
                                    objColumn.ColumnName == "AuditorClass" ? "Auditor Class" :
                                    objColumn.ColumnName == "AVCAmount" ? "AVC Amount" :
                                    objColumn.ColumnName == "TCAmount" ? "TC Amount" :
                                    objColumn.ColumnName == "AuditAmount" ? "Audit Amount" :
                                    objColumn.ColumnName == "PenaltyAmount" ? "Penalty Amount" :
                                    objColumn.ColumnName == "AuditWimCancelAmount" ? "Audit Wim Cancel Amount" :
                                    objColumn.ColumnName == "WimAmount" ? "Wim Amount" :
                                    objColumn.ColumnName == "TotalPaidAmount" ? "Total Paid Amount" :
                                    objColumn.ColumnName == "SWBWimWeight" ? "SWB Wim Weight" :
                                    objColumn.ColumnName == "AuditorUser" ? "Audit User" :
                                    objColumn.ColumnName == "LaneWeight" ? "Lane Weight" :
                                    objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                    objColumn.ColumnName == "OverWeight" ? "Over Weight" :
                                    objColumn.ColumnName == "Simulation" ? "Simulation" :
                                    objColumn.ColumnName == "TagId" ? "TagId" :
                                    objColumn.ColumnName == "PenaltyPaidStatus" ? "Penalty Paid Status" :
                                    objColumn.ColumnName == "Overwtpaymentloc" ? "Overwtpaymentloc" :
                                    objColumn.ColumnName == "CancelledReceipt" ? "Cancelled Receipt" :
                                    objColumn.ColumnName == "ExemptedCategory" ? "Exempted Category" :
                                    objColumn.ColumnName == "FastagType" ? "Fastag Type" :
                                    objColumn.ColumnName == "Reprocessed" ? "Reprocessed" :
                                    objColumn.ColumnName == "AuditorRemarks" ? "AuditorRemarks" :
                                    objColumn.ColumnName == "ExemptionRemarks" ? "TC Remarks" :
                                    objColumn.ColumnName == "ProcessType" ? "ProcessType" :
                                    "exclude_from_pdf";
                            }

                            // Twenty-five filter columns are read by name. A filter table that
                            // lacks any one of them throws at that read, and the call returns
                            // "error" before the header table is added to doc.
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneID"].ToString();
                                var shift = dtFilter.Rows[0]["ShiftTypeText"].ToString();
                                var journeytype = dtFilter.Rows[0]["JourneyType"].ToString();
                                var tcclass = dtFilter.Rows[0]["TCclassText"].ToString();
                                var auditclass = dtFilter.Rows[0]["AuditclassText"].ToString();
                                var avcclass = dtFilter.Rows[0]["AVCClassText"].ToString();
                                var paymenttype = dtFilter.Rows[0]["PaymentTypeText"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var user = dtFilter.Rows[0]["UserID"].ToString();
                                var transactionno = dtFilter.Rows[0]["TransactionNo"].ToString();
                                var vehicleno = dtFilter.Rows[0]["VehicleNo"].ToString();
                                var tagno = dtFilter.Rows[0]["TagNo"].ToString();
                                var penaltystatus = dtFilter.Rows[0]["PenaltyPaidStatus"].ToString();
                                var overloadstatus = dtFilter.Rows[0]["OverloadStatus"].ToString();
                                var simulationstatus = dtFilter.Rows[0]["Simulationstatus"].ToString();
                                var fakeviolation = dtFilter.Rows[0]["FakeViolation"].ToString();
                                var auditcancel = dtFilter.Rows[0]["IsAuditCancel"].ToString();
                                var reprocess = dtFilter.Rows[0]["Reprocess"].ToString();
                                var exemptionType = dtFilter.Rows[0]["ExemptionType"].ToString();
                                var fastagtype = dtFilter.Rows[0]["FastagType"].ToString();
                                var manualfastag = dtFilter.Rows[0]["ManualFastag"].ToString();
                                var operation = dtFilter.Rows[0]["VALIDATE"].ToString();
                                var generatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                // A blank value for the final, unlabelled pair, which brings this
                                // header to 26 label and value pairs.
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                // The same title is used for transactionsearch_nh2, so the two
                                // variants print identical headings.
                                AddHeader2Column(table, "Transaction Search Report");

                                // Only From Date passes true. Every later pair in this header
                                // passes false, unlike the alternating pattern that the shorter
                                // headers use.
                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane No.", laneid, false);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Journey Type", journeytype, false);
                                AddCell2Column(table, "TC Class", tcclass, false);
                                AddCell2Column(table, "Audit class", auditclass, false);
                                AddCell2Column(table, "AVC Class", avcclass, false);
                                AddCell2Column(table, "Payment Type", paymenttype, false);
                                AddCell2Column(table, "Lane Direction", Direction, false);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Transaction No", transactionno, false);
                                AddCell2Column(table, "Vehicle Number", vehicleno, false);
                                AddCell2Column(table, "Tag Id", tagno, false);
                                AddCell2Column(table, "Penalty Status", penaltystatus, false);
                                AddCell2Column(table, "Overload Status", overloadstatus, false);
                                AddCell2Column(table, "Simulation status", simulationstatus, false);
                                AddCell2Column(table, "Fake Violation", fakeviolation, false);
                                AddCell2Column(table, "Audit Cancel", auditcancel, false);
                                AddCell2Column(table, "Reprocess", reprocess, false);
                                AddCell2Column(table, "Exemption Type", exemptionType, false);
                                AddCell2Column(table, "Fastag Type", fastagtype, false);
                                AddCell2Column(table, "Manual Fastag", manualfastag, false);
                                AddCell2Column(table, "Operation Type", operation, false);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion

                            }
                            break;
                        // Compared with transactionsearch, this adds the ANPR, SOLRIVIO and audit
                        // vehicle number columns and DataProcessMode, plus a Process Type entry in
                        // the header.
                        case "transactionsearch_nh2":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Titles for AnprVehicleNo, SolrivioVehicleNo, AuditVehicleNo and
                                // DataProcessMode exist only in this map. The same columns in a
                                // transactionsearch or searchtransaction result would be marked
                                // exclude_from_pdf.
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "TransactionNumber" ? "Transaction Number" :
                                    objColumn.ColumnName == "FastagTransactionNumber" ? "FastagTransactionNumber" :
                                    objColumn.ColumnName == "DateTime" ? "Date & Time" :
                                    objColumn.ColumnName == "LaneNo" ? "Lane Name" :
                                    objColumn.ColumnName == "Shift" ? "Shift" :
                                    objColumn.ColumnName == "TCUserID" ? "TCUserID" :
                                    objColumn.ColumnName == "AuditDateTime" ? "AuditDateTime" :
                                    objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" :
                                    objColumn.ColumnName == "AnprVehicleNo" ? "ANPR VehicleNo" :
                                    objColumn.ColumnName == "SolrivioVehicleNo" ? "SOLRIVIO VehicleNo" :
                                    objColumn.ColumnName == "AuditVehicleNo" ? "Audit VehicleNo" :
                                    objColumn.ColumnName == "PaymentMeans" ? "Payment Means" :
                                    objColumn.ColumnName == "PaymentType" ? "Payment Type" :
                                    objColumn.ColumnName == "AVCClass" ? "AVC Class" :
                                    objColumn.ColumnName == "TcClass" ? "Tc Class" :
                                    objColumn.ColumnName == "AuditorClass" ? "Auditor Class" :
                                    objColumn.ColumnName == "AVCAmount" ? "AVC Amount" :
                                    objColumn.ColumnName == "TCAmount" ? "TC Amount" :
                                    objColumn.ColumnName == "AuditAmount" ? "Audit Amount" :
                                    objColumn.ColumnName == "PenaltyAmount" ? "Penalty Amount" :
                                    objColumn.ColumnName == "AuditWimCancelAmount" ? "Audit Wim Cancel Amount" :
                                    objColumn.ColumnName == "WimAmount" ? "Wim Amount" :
                                    objColumn.ColumnName == "TotalPaidAmount" ? "Total Paid Amount" :
                                    objColumn.ColumnName == "SWBWimWeight" ? "SWB Wim Weight" :
                                    objColumn.ColumnName == "AuditorUser" ? "Audit User" :
                                    objColumn.ColumnName == "LaneWeight" ? "Lane Weight" :
                                    objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                    objColumn.ColumnName == "OverWeight" ? "Over Weight" :
                                    objColumn.ColumnName == "Simulation" ? "Simulation" :
                                    objColumn.ColumnName == "TagId" ? "TagId" :
                                    objColumn.ColumnName == "PenaltyPaidStatus" ? "Penalty Paid Status" :
                                    objColumn.ColumnName == "Overwtpaymentloc" ? "Overwtpaymentloc" :
                                    objColumn.ColumnName == "CancelledReceipt" ? "Cancelled Receipt" :
                                    objColumn.ColumnName == "ExemptedCategory" ? "Exempted Category" :
                                    objColumn.ColumnName == "FastagType" ? "Fastag Type" :
                                    objColumn.ColumnName == "Reprocessed" ? "Reprocessed" :
                                    objColumn.ColumnName == "AuditorRemarks" ? "AuditorRemarks" :
                                    objColumn.ColumnName == "ExemptionRemarks" ? "TC Remarks" :
                                    objColumn.ColumnName == "ProcessType" ? "ProcessType" :
                                    objColumn.ColumnName == "DataProcessMode" ? "DataProcessMode" :
                                    "exclude_from_pdf";
                            }

                            // Reads the same 25 filter columns as transactionsearch, plus
                            // ProcessType. A filter table shaped for the plain report therefore
                            // throws at the ProcessType read and ends the call with "error".
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneID"].ToString();
                                var shift = dtFilter.Rows[0]["ShiftTypeText"].ToString();
                                var journeytype = dtFilter.Rows[0]["JourneyType"].ToString();
                                var tcclass = dtFilter.Rows[0]["TCclassText"].ToString();
                                var auditclass = dtFilter.Rows[0]["AuditclassText"].ToString();
                                var avcclass = dtFilter.Rows[0]["AVCClassText"].ToString();
                                var paymenttype = dtFilter.Rows[0]["PaymentTypeText"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var user = dtFilter.Rows[0]["UserID"].ToString();
                                var transactionno = dtFilter.Rows[0]["TransactionNo"].ToString();
                                var vehicleno = dtFilter.Rows[0]["VehicleNo"].ToString();
                                var tagno = dtFilter.Rows[0]["TagNo"].ToString();
                                var penaltystatus = dtFilter.Rows[0]["PenaltyPaidStatus"].ToString();
                                var overloadstatus = dtFilter.Rows[0]["OverloadStatus"].ToString();
                                var simulationstatus = dtFilter.Rows[0]["Simulationstatus"].ToString();
                                var fakeviolation = dtFilter.Rows[0]["FakeViolation"].ToString();
                                var auditcancel = dtFilter.Rows[0]["IsAuditCancel"].ToString();
                                var reprocess = dtFilter.Rows[0]["Reprocess"].ToString();
                                var exemptionType = dtFilter.Rows[0]["ExemptionType"].ToString();
                                var fastagtype = dtFilter.Rows[0]["FastagType"].ToString();
                                var manualfastag = dtFilter.Rows[0]["ManualFastag"].ToString();
                                var processType = dtFilter.Rows[0]["ProcessType"].ToString();
                                var operation = dtFilter.Rows[0]["VALIDATE"].ToString();
                                var generatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();


                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Transaction Search Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane No.", laneid, false);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Journey Type", journeytype, false);
                                AddCell2Column(table, "TC Class", tcclass, false);
                                AddCell2Column(table, "Audit class", auditclass, false);
                                AddCell2Column(table, "AVC Class", avcclass, false);
                                AddCell2Column(table, "Payment Type", paymenttype, false);
                                AddCell2Column(table, "Lane Direction", Direction, false);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Transaction No", transactionno, false);
                                AddCell2Column(table, "Vehicle Number", vehicleno, false);
                                AddCell2Column(table, "Tag Id", tagno, false);
                                AddCell2Column(table, "Penalty Status", penaltystatus, false);
                                AddCell2Column(table, "Overload Status", overloadstatus, false);
                                AddCell2Column(table, "Simulation status", simulationstatus, false);
                                AddCell2Column(table, "Fake Violation", fakeviolation, false);
                                AddCell2Column(table, "Audit Cancel", auditcancel, false);
                                AddCell2Column(table, "Reprocess", reprocess, false);
                                AddCell2Column(table, "Exemption Type", exemptionType, false);
                                AddCell2Column(table, "Fastag Type", fastagtype, false);
                                AddCell2Column(table, "Manual Fastag", manualfastag, false);
                                // Process Type takes the slot that the blank pair fills in
                                // transactionsearch, so both transaction search headers have 26
                                // pairs.
                                AddCell2Column(table, "Process Type", processType, false);
                                AddCell2Column(table, "Operation Type", operation, false);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);

                                doc.Add(table);

                                #endregion

                            }
                            break;
                        case "samevehicleclassifiedreport_nh2":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Most titles repeat the column name. Only VehicleNumbers and
                                // Wheeler are renamed, the latter to "3Wheeler". Any class column
                                // not listed here, such as one added to the result later, is left
                                // out of the PDF.
                                objColumn.ModifyColumnName =
                               objColumn.ColumnName == "VehicleNumbers" ? "Vehicle Number" :
                               objColumn.ColumnName == "Date" ? "Date" :
                               objColumn.ColumnName == "Status" ? "Status" :
                               objColumn.ColumnName == "CAR" ? "CAR" :
                               objColumn.ColumnName == "LCV" ? "LCV" :
                               objColumn.ColumnName == "MiniBus" ? "MiniBus" :
                               objColumn.ColumnName == "Bus" ? "Bus" :
                               objColumn.ColumnName == "Truck" ? "Truck" :
                               objColumn.ColumnName == "BUS3Ax" ? "BUS3Ax" :
                               objColumn.ColumnName == "MAV3Ax" ? "MAV3Ax" :
                               objColumn.ColumnName == "MAV4Ax" ? "MAV4Ax" :
                               objColumn.ColumnName == "MAV4AxAr" ? "MAV4AxAr" :
                               objColumn.ColumnName == "MAV5Ax" ? "MAV5Ax" :
                               objColumn.ColumnName == "MAV5AxAr" ? "MAV5AxAr" :
                               objColumn.ColumnName == "MAV6Ax" ? "MAV6Ax" :
                               objColumn.ColumnName == "MAV6AxAr" ? "MAV6AxAr" :
                               objColumn.ColumnName == "OSV" ? "OSV" :
                               objColumn.ColumnName == "Wheeler" ? "3Wheeler" :
                               objColumn.ColumnName == "Tractor" ? "Tractor" :
                               objColumn.ColumnName == "TractorWT" ? "TractorWT" :
                               objColumn.ColumnName == "Total" ? "Total" :
                               "exclude_from_pdf";
                            }

                            // Unlike the hand-built headers, this passes the whole filter table
                            // and a fixed title to AddFilterTable_Auto. Which filter columns
                            // appear is decided there, not by names read here.
                            AddFilterTable_Auto(doc, dtFilter, "Same Vehicle Classified Report");

                            // Class counts are read from positions 3 to 20. Convert.ToInt32 throws
                            // OverflowException for values outside the int range and rounds
                            // non-integral values, with ties going to even.
                            for (int X = 0; X < dtResult.Rows.Count; X++)
                            {
                                // CAR, LCV, OSV and Total are shared with the older classified
                                // layout, and Total also with the exempted report. One instance
                                // serving several of these reports therefore adds all of their
                                // counts into the same members.
                                CAR += Convert.ToInt32(dtResult.Rows[X].ItemArray[3]);
                                LCV += Convert.ToInt32(dtResult.Rows[X].ItemArray[4]);
                                MiniBus += Convert.ToInt32(dtResult.Rows[X].ItemArray[5]);
                                Bus += Convert.ToInt32(dtResult.Rows[X].ItemArray[6]);
                                Truck += Convert.ToInt32(dtResult.Rows[X].ItemArray[7]);
                                BUS3Ax += Convert.ToInt32(dtResult.Rows[X].ItemArray[8]);
                                MAV3Ax += Convert.ToInt32(dtResult.Rows[X].ItemArray[9]);
                                MAV4Ax += Convert.ToInt32(dtResult.Rows[X].ItemArray[10]);
                                MAV4AxAr += Convert.ToInt32(dtResult.Rows[X].ItemArray[11]);
                                MAV5Ax += Convert.ToInt32(dtResult.Rows[X].ItemArray[12]);
                                MAV5AxAr += Convert.ToInt32(dtResult.Rows[X].ItemArray[13]);
                                MAV6Ax += Convert.ToInt32(dtResult.Rows[X].ItemArray[14]);
                                MAV6AxAr += Convert.ToInt32(dtResult.Rows[X].ItemArray[15]);
                                OSV += Convert.ToInt32(dtResult.Rows[X].ItemArray[16]);
                                Wheeler += Convert.ToInt32(dtResult.Rows[X].ItemArray[17]);
                                Tractor += Convert.ToInt32(dtResult.Rows[X].ItemArray[18]);
                                TractorWT += Convert.ToInt32(dtResult.Rows[X].ItemArray[19]);
                                // Total at position 20 is added as read from the result. It is not
                                // recomputed or compared with the sum of positions 3 to 19.
                                Total += Convert.ToInt32(dtResult.Rows[X].ItemArray[20]);

                            }
                            break;
                        case "samevehicleclassifiedreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Older layout: BUSTruck prints as "Bus" and Truck3Axle as
                                // "Truck". Its totals come from positions 3 to 9, a shorter range
                                // than the _nh2 layout.
                                objColumn.ModifyColumnName =
                               objColumn.ColumnName == "VehicleNumbers" ? "Vehicle Number" :
                               objColumn.ColumnName == "Date" ? "Date" :
                               objColumn.ColumnName == "Status" ? "Status" :
                               objColumn.ColumnName == "CAR" ? "CAR" :
                               objColumn.ColumnName == "LCV" ? "LCV" :
                               objColumn.ColumnName == "BUSTruck" ? "Bus" :
                               objColumn.ColumnName == "Truck3Axle" ? "Truck" :
                               objColumn.ColumnName == "MAV" ? "MAV" :
                               objColumn.ColumnName == "OSV" ? "OSV" :
                               objColumn.ColumnName == "Total" ? "Total" :
                               "exclude_from_pdf";
                            }

                            AddFilterTable_Auto(doc, dtFilter, "Same Vehicle Classified Report");

                            for (int X = 0; X < dtResult.Rows.Count; X++)
                            {
                                // Positions 3 and 4 feed CAR and LCV exactly as in the _nh2
                                // layout. The two layouts part from position 5 onward, where this
                                // one reads BUSTruck instead of MiniBus.
                                CAR += Convert.ToInt32(dtResult.Rows[X].ItemArray[3]);
                                LCV += Convert.ToInt32(dtResult.Rows[X].ItemArray[4]);
                                BUSTruck += Convert.ToInt32(dtResult.Rows[X].ItemArray[5]);
                                Truck3Axle += Convert.ToInt32(dtResult.Rows[X].ItemArray[6]);
                                MAV += Convert.ToInt32(dtResult.Rows[X].ItemArray[7]);
                                OSV += Convert.ToInt32(dtResult.Rows[X].ItemArray[8]);
                                // Total is read from position 9 here, against 20 in the _nh2
                                // layout. A result in the wrong layout for its report name would
                                // put class counts into Total.
                                Total += Convert.ToInt32(dtResult.Rows[X].ItemArray[9]);

                            }
                            break;
                        case "samevehiclesexemptedreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // ConcessionaireSoma prints as "Concessionaire" and NHAIIE as
                                // "NHAI/IE". TcClass and AVCClass keep their names as titles.
                                objColumn.ModifyColumnName =
                                objColumn.ColumnName == "Date" ? "Date" :
                                objColumn.ColumnName == "VehicleNumbers" ? "Vehicle Number" :
                                objColumn.ColumnName == "TcClass" ? "TcClass" :
                                objColumn.ColumnName == "AVCClass" ? "AVCClass" :
                                objColumn.ColumnName == "Ambulance" ? "Ambulance" :
                                objColumn.ColumnName == "ConcessionaireSoma" ? "Concessionaire" :
                                objColumn.ColumnName == "Defence" ? "Defence" :
                                objColumn.ColumnName == "Government" ? "Government" :
                                objColumn.ColumnName == "Locals" ? "Locals" :
                                objColumn.ColumnName == "NHAIIE" ? "NHAI/IE" :
                                objColumn.ColumnName == "Police" ? "Police" :
                                objColumn.ColumnName == "VIP" ? "VIP" :
                                objColumn.ColumnName == "Others" ? "Others" :
                                objColumn.ColumnName == "Total" ? "Total" :
                                "exclude_from_pdf";
                            }

                            AddFilterTable_Auto(doc, dtFilter, "Same Vehicles Exempted Report");


                            // Exemption counts are read from positions 4 to 13. Positions 0 to 3
                            // are not summed.
                            for (int X = 0; X < dtResult.Rows.Count; X++)
                            {

                                // These exemption members are separate from the Cash* members that
                                // cashvsexemptionreport fills from the same positions 4 to 13. The
                                // two reports do not add into each other's totals.
                                Ambulance += Convert.ToInt32(dtResult.Rows[X].ItemArray[4]);
                                ConcessionaireSoma += Convert.ToInt32(dtResult.Rows[X].ItemArray[5]);
                                Defence += Convert.ToInt32(dtResult.Rows[X].ItemArray[6]);
                                Government += Convert.ToInt32(dtResult.Rows[X].ItemArray[7]);
                                Locals += Convert.ToInt32(dtResult.Rows[X].ItemArray[8]);
                                NHAIIE += Convert.ToInt32(dtResult.Rows[X].ItemArray[9]);
                                Police += Convert.ToInt32(dtResult.Rows[X].ItemArray[10]);
                                VIP += Convert.ToInt32(dtResult.Rows[X].ItemArray[11]);
                                Others += Convert.ToInt32(dtResult.Rows[X].ItemArray[12]);
                                // Adds into the same Total member that both classified layouts
                                // use.
                                Total += Convert.ToInt32(dtResult.Rows[X].ItemArray[13]);

                            }
                            break;
                        case "loginlogout":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // LoginTime and LogoutTime print as "Lane Open" and "Lane Closed",
                                // and LaneID as "Lane No".
                                objColumn.ModifyColumnName =
                                objColumn.ColumnName == "Date" ? "Date" :
                                objColumn.ColumnName == "Time" ? "Time" :
                                objColumn.ColumnName == "UserID" ? "User ID" :
                                objColumn.ColumnName == "ShiftsType" ? "Shift" :
                                objColumn.ColumnName == "LaneID" ? "Lane No" :
                                objColumn.ColumnName == "LoginTime" ? "Lane Open" :
                                objColumn.ColumnName == "LogoutTime" ? "Lane Closed" :
                                objColumn.ColumnName == "Duration" ? "Duration" :
                                objColumn.ColumnName == "TrafficTotal" ? "Total Traffic" :
                                "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                // This report's filter columns carry a PAR suffix, unlike the
                                // FROMDATE and TODATE names that most other headers read. The two
                                // sets are not interchangeable.
                                var Fromdate = dtFilter.Rows[0]["FROMDATEPAR"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATEPAR"].ToString();
                                var laneid = dtFilter.Rows[0]["LANEIDPAR"].ToString();
                                var shift = dtFilter.Rows[0]["SHIFTPAR"].ToString();
                                var user = dtFilter.Rows[0]["USERIDPAR"].ToString();
                                var appType = dtFilter.Rows[0]["AppTypeText"].ToString();
                                var Generatedatetime = dtFilter.Rows[0]["GenerateDatetime"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "LoginLogout");

                                // The boolean alternates true, false across these eight pairs,
                                // ending with the blank pair.
                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Application Type", appType, true);
                                AddCell2Column(table, "Lane No", laneid, false);
                                AddCell2Column(table, "User", user, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Print Date & Time", Generatedatetime, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion
                            }
                            break;

                        case "ejectiontraffic":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Only seven result columns have titles. Any other column the
                                // result carries is left out of both the PDF and ColCount.
                                objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "TransactionNo" ? "Transaction Number" :
                                        objColumn.ColumnName == "DateTime" ? "Date Time" :
                                        objColumn.ColumnName == "LaneID" ? "Lane ID" :
                                        objColumn.ColumnName == "TagID" ? "Tag ID" :
                                        objColumn.ColumnName == "TagClass" ? "Tag Class" :
                                        objColumn.ColumnName == "VehicleNo" ? "Vehicle Number" :
                                        objColumn.ColumnName == "Status" ? "Status" :
                                        "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var class1 = dtFilter.Rows[0]["ClassText"].ToString();
                                // Spelled GenerateDatetime here and Generatedatetime in other
                                // headers. A DataRow lookup by name falls back to a
                                // case-insensitive match when no exact one exists, so either
                                // spelling finds a single matching column.
                                var generatetime = dtFilter.Rows[0]["GenerateDatetime"].ToString();

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Ejection Traffic Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                // class1 holds ClassText and prints under the label Class.
                                AddCell2Column(table, "Class", class1, true);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);

                                doc.Add(table);

                                #endregion
                            }
                            break;

                        case "euipdowntimesummaryreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Twenty-four columns carry titles here. With all of them present,
                                // ColCount is 24, which is 20 or more, so the font size chosen
                                // below is 7.
                                objColumn.ModifyColumnName =

                                objColumn.ColumnName == "Date" ? "Date" :
                                objColumn.ColumnName == "FaultNumber" ? "Fault Number" :
                                objColumn.ColumnName == "EquipmentName" ? "Equipment Name" :
                                objColumn.ColumnName == "SubEquipItem" ? "Sub Equipment Item" :
                                objColumn.ColumnName == "Location" ? "Location" :
                                objColumn.ColumnName == "BreakdownHardwareSoftware" ? "Breakdown(Hardware/Software)" :
                                objColumn.ColumnName == "Causeofbreakdown" ? "Cause of breakdown" :
                                objColumn.ColumnName == "StartDate" ? "Start(Date & Time)" :
                                objColumn.ColumnName == "Enddate" ? "End(Date & Time)" :
                                objColumn.ColumnName == "FinalCloseTime" ? "Final Close Time" :
                                objColumn.ColumnName == "SpareRequestTime" ? "Spare Request Time" :
                                objColumn.ColumnName == "SpareIssueTime" ? "Spare Issue Time" :
                                objColumn.ColumnName == "TotalDowntimeMins" ? "Total Downtime(Mins)" :
                                objColumn.ColumnName == "SLADownTime" ? "SLA Down Time" :
                                objColumn.ColumnName == "TotalDowntime" ? "Total Downtime(%)" :
                                objColumn.ColumnName == "ReasonofDowntime" ? "Reason of Downtime/Brief description" :
                                objColumn.ColumnName == "SpareConsumptionApplicable" ? "Spare consumption applicable(Yes/No)" :
                                objColumn.ColumnName == "Scope" ? "Scope" :
                                objColumn.ColumnName == "ItemsName" ? "Items Name" :
                                objColumn.ColumnName == "Make" ? "Make" :
                                objColumn.ColumnName == "Model" ? "Model" :
                                objColumn.ColumnName == "SuggestedCorrectionFault" ? "Suggested action for correction of fault." :
                                objColumn.ColumnName == "ApplicableLDSLA" ? "Applicable LD as per SLA." :
                                objColumn.ColumnName == "IncidentType" ? "Incident Type" :
                                "exclude_from_pdf";

                            }

                            // This header is titled with pdfName rather than a fixed text.
                            AddFilterTable_Auto(doc, dtFilter, pdfName);

                            // No header is hand-built for this report. Its heading is whatever
                            // AddFilterTable_Auto draws under the pdfName title.
                            break;

                        // No column titles are set for this report; only the header table is
                        // built.
                        case "faultsummaryreport":
                            // Only the header is built here. ColCount for this report depends on
                            // the ModifyColumnName value that Columns starts with, since no entry
                            // gets a title or the exclude marker.
                            if (dtFilter.Rows.Count > 0)
                            {

                                var Fromdate = dtFilter.Rows[0]["Fromdate"].ToString();
                                var Todate = dtFilter.Rows[0]["ToDate"].ToString();
                                // laneid holds lanedirectiontxt and prints as Lane Direction.
                                // location, read further down from LaneIDpar, prints as Location.
                                var laneid = dtFilter.Rows[0]["lanedirectiontxt"].ToString();
                                var Faultstatus = dtFilter.Rows[0]["faultstatus"].ToString();
                                var Equipmentname = dtFilter.Rows[0]["equipmentnametxt"].ToString();
                                var Spareconsumption = dtFilter.Rows[0]["spareconsumptiontxt"].ToString();
                                // sparepart holds typeBreakdown and prints as Type of Breakdown.
                                // engganename holds DeployerText and prints as Engineer Name.
                                var sparepart = dtFilter.Rows[0]["typeBreakdown"].ToString();
                                var engganename = dtFilter.Rows[0]["DeployerText"].ToString();
                                var location = dtFilter.Rows[0]["LaneIDpar"].ToString();
                                // batchnumber holds FaultNumber and prints as Fault Number.
                                // datetimepri holds Generatedatetime.
                                var batchnumber = dtFilter.Rows[0]["FaultNumber"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Fault Summary Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane Direction", laneid, true);
                                AddCell2Column(table, "Fault Status", Faultstatus, false);
                                AddCell2Column(table, "Location", location, true);
                                AddCell2Column(table, "Equipment Name", Equipmentname, false);
                                AddCell2Column(table, "Spare Consumption", Spareconsumption, true);
                                AddCell2Column(table, "Type of Breakdown", sparepart, false);
                                AddCell2Column(table, "Engineer Name", engganename, true);
                                AddCell2Column(table, "Fault Number", batchnumber, false);
                                AddCell2Column(table, "Print Date & Time", datetimepri, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion
                            }
                            break;

                        case "equipinventoryreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // The result's column names here contain spaces, slashes and
                                // parentheses, and they must match these strings exactly, spaces
                                // included. "Hardware/Accessories" prints as "Hardware/Plaza
                                // Item".
                                objColumn.ModifyColumnName =
                                   objColumn.ColumnName == "Item Name" ? "Item Name" :
                                   objColumn.ColumnName == "Sub Item Name" ? "Sub Item Name" :
                                   objColumn.ColumnName == "Hardware/Accessories" ? "Hardware/Plaza Item" :
                                   objColumn.ColumnName == "Location (Installed location)" ? "Location(Installed location)" :
                                   objColumn.ColumnName == "Status (Installed / Spare)" ? "Status(Installed/Spare)" :
                                   objColumn.ColumnName == "Status (Working / Faulty/Srcap)" ? "(Working/Faulty/Srcap)" :
                                   objColumn.ColumnName == "Assets number" ? "Assets number" :
                                   objColumn.ColumnName == "Make" ? "Make" :
                                   objColumn.ColumnName == "Model" ? "Model" :
                                   objColumn.ColumnName == "Quantity" ? "Quantity" :
                                   objColumn.ColumnName == "Serial Number" ? "Serial Number" :
                                   objColumn.ColumnName == "Installation Date" ? "Installation Date" :
                                   objColumn.ColumnName == "Date of Purchase" ? "Date of Purchase" :
                                   objColumn.ColumnName == "Item Value" ? "Item Value" :
                                   "exclude_from_pdf";
                            }
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["fromdate"].ToString();
                                var Todate = dtFilter.Rows[0]["todate"].ToString();
                                // plazaname holds LaneName and prints as Location. breakdown holds
                                // TypeofBreakdown and prints as Item Type. installation holds
                                // InstalledSpare.
                                var plazaname = dtFilter.Rows[0]["LaneName"].ToString();
                                var direction = dtFilter.Rows[0]["Direction"].ToString();
                                var item = dtFilter.Rows[0]["item"].ToString();
                                var breakdown = dtFilter.Rows[0]["TypeofBreakdown"].ToString();
                                var installation = dtFilter.Rows[0]["InstalledSpare"].ToString();
                                var purchase = dtFilter.Rows[0]["DateofPurchase"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Equipment Inventory Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Location", plazaname, true);
                                AddCell2Column(table, "Lane Direction", direction, false);
                                AddCell2Column(table, "Item Name", item, true);
                                AddCell2Column(table, "Item Type", breakdown, false);
                                AddCell2Column(table, "Installation Status", installation, true);
                                AddCell2Column(table, "Date of Purchase", purchase, false);
                                // The print time and blank pairs both pass false, which breaks the
                                // true, false alternation of the pairs before them.
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion
                            }
                            break;
                        case "autoauditreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // CardID prints as "Tag No", HTransactionNumber as "Transaction
                                // Number" and TotalPaidAmount as "PaidAmount". The last fallback
                                // is the same exclude marker as in every other map.
                                objColumn.ModifyColumnName =

                                        objColumn.ColumnName == "HTransactionNumber" ? "Transaction Number" :
                                        objColumn.ColumnName == "FastagTransactionNumber" ? "Fastag Transaction Number" :
                                        objColumn.ColumnName == "CardID" ? "Tag No" :
                                        objColumn.ColumnName == "VehicleNumber" ? "Vehicle No" :
                                        objColumn.ColumnName == "Lane" ? "Lane No" :
                                        objColumn.ColumnName == "DateTime" ? "Trxn DateTime" :
                                        objColumn.ColumnName == "ADateTime" ? "Audit DateTime" :
                                        objColumn.ColumnName == "ShiftsType" ? "Shift" :
                                        objColumn.ColumnName == "ClassName" ? "TC Class" :
                                        objColumn.ColumnName == "AVCClass" ? "AVC Class" :
                                        objColumn.ColumnName == "AuditClass" ? "Audit Class" :
                                        objColumn.ColumnName == "TagClass" ? "Tag Class" :
                                        objColumn.ColumnName == "PaymentMeans" ? "Payment Means" :
                                        objColumn.ColumnName == "TCUserID" ? "TC User" :
                                        objColumn.ColumnName == "AuditUser" ? "Audit User" :
                                        objColumn.ColumnName == "TotalPaidAmount" ? "PaidAmount" :
                                        objColumn.ColumnName == "AuditMode" ? "Audit Mode" : "exclude_from_pdf";

                            }

                            if (dtFilter.Rows.Count > 0)
                            {

                                // Only the date range and the print time are read, so this filter
                                // table needs just three columns.
                                var fromDate = dtFilter.Rows[0]["FromDate"].ToString();
                                var toDate = dtFilter.Rows[0]["ToDate"].ToString();
                                var Generatedatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Auto Audit Report");

                                AddCell2Column(table, "From Date", fromDate, true);
                                AddCell2Column(table, "To Date", toDate, false);
                                AddCell2Column(table, "Print Date & Time", Generatedatetime, false);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion
                            }
                            break;
                        case "tcperformencetrafficrevenue":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Only four columns have titles. Every other column in this result
                                // is left out of the PDF.
                                objColumn.ModifyColumnName =
                                objColumn.ColumnName == "TCUserID" ? "User ID" :
                                objColumn.ColumnName == "LaneType" ? "Lane Type" :
                                objColumn.ColumnName == "TotalTraffic" ? "Total Traffic" :
                                objColumn.ColumnName == "TotalRevenue" ? "Total Revenue" :
                                "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                // For this report the filter values come from result table 2 and
                                // the heading from table 3, as chosen in the first switch.
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var laneid1 = dtFilter.Rows[0]["LANEID"].ToString();
                                var userID = dtFilter.Rows[0]["UserID"].ToString();
                                var paymentMean = dtFilter.Rows[0]["PaymentMean"].ToString();
                                var vehicleClass = dtFilter.Rows[0]["vehicleClass"].ToString();
                                var shift = dtFilter.Rows[0]["Shift"].ToString();
                                var validate = dtFilter.Rows[0]["Validate"].ToString();
                                var paymentType = dtFilter.Rows[0]["PaymentTypeText"].ToString();
                                var generatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var laneDirection = dtFilter.Rows[0]["DirectionName"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "TC Performance Traffic And Revenue Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane", laneid1, true);
                                AddCell2Column(table, "User", userID, false);
                                // The Journey Type label shows the PaymentMean filter value, and
                                // the Operation Type label further down shows Validate.
                                AddCell2Column(table, "Journey Type", paymentMean, true);
                                AddCell2Column(table, "Class", vehicleClass, false);
                                AddCell2Column(table, "Shift", shift, true);
                                AddCell2Column(table, "Operation Type", validate, false);
                                AddCell2Column(table, "Payment Type", paymentType, true);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);
                                AddCell2Column(table, "Direction", laneDirection, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion

                            }
                            break;

                        case "cashvsexemptionreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // The titles mirror the exempted report, with VehicleClass and MOP
                                // in place of TcClass and AVCClass.
                                objColumn.ModifyColumnName =
                                            objColumn.ColumnName == "Date" ? "Date" :
                                            objColumn.ColumnName == "VehicleNumbers" ? "Vehicle Number" :
                                            objColumn.ColumnName == "VehicleClass" ? "Vehicle Class" :
                                            objColumn.ColumnName == "MOP" ? "MOP" :
                                            objColumn.ColumnName == "Ambulance" ? "Ambulance" :
                                            objColumn.ColumnName == "ConcessionaireSoma" ? "Concessionaire" :
                                            objColumn.ColumnName == "Defence" ? "Defence" :
                                            objColumn.ColumnName == "Government" ? "Government" :
                                            objColumn.ColumnName == "Locals" ? "Locals" :
                                            objColumn.ColumnName == "NHAIIE" ? "NHAI/IE" :
                                            objColumn.ColumnName == "Police" ? "Police" :
                                            objColumn.ColumnName == "VIP" ? "VIP" :
                                            objColumn.ColumnName == "Others" ? "Others" :
                                            objColumn.ColumnName == "Total" ? "Total" :
                                            "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                // fdate and tdate supply the date range, operationvalue the
                                // operation type and PlateNo the vehicle number.
                                var Fromdate = dtFilter.Rows[0]["fdate"].ToString();
                                var Todate = dtFilter.Rows[0]["tdate"].ToString();
                                var Operationtype = dtFilter.Rows[0]["operationvalue"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var vehicleno = dtFilter.Rows[0]["PlateNo"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Cash Vs Exemption Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Operation Type", Operationtype, true);
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "Vehicle Number", vehicleno, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion

                            }

                            // Cash totals are read from positions 4 to 13 and added onto the Cash*
                            // members, which this method never resets.
                            for (int Y = 0; Y < dtResult.Rows.Count; Y++)
                            {
                                // The positions match the exemption counts of
                                // samevehiclesexemptedreport. The sums go into the Cash* members,
                                // though, not into Ambulance and the others.
                                CashAmb += Convert.ToInt32(dtResult.Rows[Y].ItemArray[4]);
                                CashSoma += Convert.ToInt32(dtResult.Rows[Y].ItemArray[5]);
                                CashDef += Convert.ToInt32(dtResult.Rows[Y].ItemArray[6]);
                                CashGovt += Convert.ToInt32(dtResult.Rows[Y].ItemArray[7]);
                                CashLocal += Convert.ToInt32(dtResult.Rows[Y].ItemArray[8]);
                                CashNhai += Convert.ToInt32(dtResult.Rows[Y].ItemArray[9]);
                                CashPolice += Convert.ToInt32(dtResult.Rows[Y].ItemArray[10]);
                                CashVip += Convert.ToInt32(dtResult.Rows[Y].ItemArray[11]);
                                CashOthers += Convert.ToInt32(dtResult.Rows[Y].ItemArray[12]);
                                CashTotal += Convert.ToInt32(dtResult.Rows[Y].ItemArray[13]);
                            }
                            break;
                        case "wimoverloaddetail_nh2":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Matching is exact, so the result's names TotalOverlosdRevenue
                                // and OverWight are used here exactly as the result spells them.
                                // WimPaidAmount and TotalPaidAmount print with a "Before" prefix,
                                // next to the After* columns.
                                objColumn.ModifyColumnName =
                                 objColumn.ColumnName == "TransactionNumber" ? "TRXN Number" :
                                 objColumn.ColumnName == "DateTime" ? "Date Time" :
                                 objColumn.ColumnName == "LaneNo" ? "LaneNo." :
                                 objColumn.ColumnName == "Shift" ? "Shift" :
                                 objColumn.ColumnName == "TcUserID" ? "TC UserID" :
                                 objColumn.ColumnName == "AVCClass" ? "AVC Class" :
                                 objColumn.ColumnName == "TcClass" ? "TC Class" :
                                 objColumn.ColumnName == "SWBClass" ? "SWB Class" :
                                 objColumn.ColumnName == "AuditorClass" ? "Auditor Class" :
                                 objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" :
                                 objColumn.ColumnName == "PaymentMeans" ? "Payment Means" :
                                 objColumn.ColumnName == "Amount" ? "Amount" :
                                 objColumn.ColumnName == "WimAmount" ? "Wim Amount" :
                                 objColumn.ColumnName == "WimPaidAmount" ? "Before Wim Paid Amount" :
                                 objColumn.ColumnName == "TotalPaidAmount" ? "Before Total Paid Amount" :
                                 objColumn.ColumnName == "AfterAuditLaneWimAmount" ? "After Audit Lane Wim Amount" :
                                 objColumn.ColumnName == "AfterTotalPaidAmount" ? "After Total Paid Amount" :
                                 objColumn.ColumnName == "SWBRevenue" ? "SWB Revenue" :
                                 objColumn.ColumnName == "SWBRefund" ? "SWB Refund" :
                                 objColumn.ColumnName == "TotalOverlosdRevenue" ? "Total Overload Revenue" :
                                 objColumn.ColumnName == "LaneWeight" ? "Lane Weight" :
                                 objColumn.ColumnName == "SWBWeight" ? "SWB Weight" :
                                 objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                 objColumn.ColumnName == "OverWight" ? "Over Weight" :
                                 objColumn.ColumnName == "WimStatus" ? "Wim Status" :
                                 objColumn.ColumnName == "OverloadRemark" ? "Overload Reamark" :
                                 "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                // The filter names carry a par suffix in mixed case. The plain
                                // wimoverloaddetail header reads the same set.
                                var Fromdate = dtFilter.Rows[0]["Fromdatepar"].ToString();
                                var Todate = dtFilter.Rows[0]["ToDatepar"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneIDpar"].ToString();
                                var user = dtFilter.Rows[0]["UserIDpar"].ToString();
                                var wimstatus = dtFilter.Rows[0]["WimStatuspar"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var Operationtype = dtFilter.Rows[0]["Validatepar"].ToString();
                                var shift = dtFilter.Rows[0]["Shiftpar"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Wim Overload Detail Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane Name", laneid, true);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Wim Status", wimstatus, true);
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "Operation Type", Operationtype, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Lane Direction", Direction, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion

                            }
                            // TotalRecord counts every row in the result, before the rows are
                            // split into parts.
                            TotalRecord = dtResult.Rows.Count;
                            break;
                        case "wimoverloaddetail":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // The same map as _nh2 without SWBClass, AfterAuditLaneWimAmount,
                                // AfterTotalPaidAmount and OverloadRemark. WimPaidAmount and
                                // TotalPaidAmount print without the Before prefix here.
                                objColumn.ModifyColumnName =

                                 objColumn.ColumnName == "TransactionNumber" ? "TRXN Number" :
                                 objColumn.ColumnName == "DateTime" ? "Date Time" :
                                 objColumn.ColumnName == "LaneNo" ? "LaneNo." :
                                 objColumn.ColumnName == "Shift" ? "Shift" :
                                 objColumn.ColumnName == "TcUserID" ? "Tc UserID" :
                                 objColumn.ColumnName == "AVCClass" ? "AVCClass" :
                                 objColumn.ColumnName == "TcClass" ? "TC Class" :
                                 objColumn.ColumnName == "AuditorClass" ? "Auditor Class" :
                                 objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" :
                                 objColumn.ColumnName == "PaymentMeans" ? "Payment Means" :
                                 objColumn.ColumnName == "Amount" ? "Amount" :
                                 objColumn.ColumnName == "WimAmount" ? "Wim Amount" :
                                 objColumn.ColumnName == "WimPaidAmount" ? "Wim Paid Amount" :
                                 objColumn.ColumnName == "TotalPaidAmount" ? "Total Paid Amount" :
                                 objColumn.ColumnName == "SWBRevenue" ? "SWB Revenue" :
                                 objColumn.ColumnName == "SWBRefund" ? "SWB Refund" :
                                 objColumn.ColumnName == "TotalOverlosdRevenue" ? "Total Overload Revenue" :
                                 objColumn.ColumnName == "LaneWeight" ? "Lane Weight" :
                                 objColumn.ColumnName == "SWBWeight" ? "SWB Weight" :
                                 objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                 objColumn.ColumnName == "OverWight" ? "Over Weight" :
                                 objColumn.ColumnName == "WimStatus" ? "Wim Status" :
                                "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["Fromdatepar"].ToString();
                                var Todate = dtFilter.Rows[0]["ToDatepar"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneIDpar"].ToString();
                                var user = dtFilter.Rows[0]["UserIDpar"].ToString();
                                var wimstatus = dtFilter.Rows[0]["WimStatuspar"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var Operationtype = dtFilter.Rows[0]["Validatepar"].ToString();
                                var shift = dtFilter.Rows[0]["Shiftpar"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "Wim Overload Detail Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane Name", laneid, true);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Wim Status", wimstatus, true);
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "Operation Type", Operationtype, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Lane Direction", Direction, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);

                                #endregion

                            }
                            // Sets the same row count as the _nh2 variant. This report is still
                            // split by the general 8-or-1 rule, because its ReportName differs
                            // from wimoverloaddetail_nh2.
                            TotalRecord = dtResult.Rows.Count;
                            break;

                        case "wimoverloaddeniedreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // DateTime prints as "Date", with Time kept as a separate column.
                                // OverlodeReamarks is matched exactly as the result spells it.
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "DateTime" ? "Date" :
                                    objColumn.ColumnName == "Time" ? "Time" :
                                    objColumn.ColumnName == "LaneNo" ? "Lane" :
                                    objColumn.ColumnName == "VehicleNumber" ? "VehicleNumber" :
                                    objColumn.ColumnName == "Class" ? "Class of the Vehicles" :
                                    objColumn.ColumnName == "WIMWeight" ? "WIM Weight" :
                                    objColumn.ColumnName == "SWBWimWeight" ? "SWB Weight" :
                                    objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                    objColumn.ColumnName == "Differences" ? "Differences" :
                                    objColumn.ColumnName == "OverloadStatus" ? "Overload(Y/N)" :
                                    objColumn.ColumnName == "OverlodeReamarks" ? "Remarks(Overload Collected,Y/N)" :
                                    "exclude_from_pdf";

                            }
                            AddFilterTable_Auto(doc, dtFilter, "WIM Overload Denied Report");
                            break;

                        case "wimoverloaddeniedreport_nh2":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Adds TxnNumber, MOP and UserID to the plain denied map. The
                                // header comes from AddFilterTable_Auto with the same title as the
                                // plain report.
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "DateTime" ? "Date" :
                                    objColumn.ColumnName == "Time" ? "Time" :
                                    objColumn.ColumnName == "LaneNo" ? "Lane" :
                                    objColumn.ColumnName == "VehicleNumber" ? "VehicleNumber" :
                                    objColumn.ColumnName == "TxnNumber" ? "Txn. Number" :
                                    objColumn.ColumnName == "MOP" ? "MOP" :
                                    objColumn.ColumnName == "UserID" ? "User ID" :
                                    objColumn.ColumnName == "Class" ? "Class of the Vehicles" :
                                    objColumn.ColumnName == "WIMWeight" ? "WIM Weight" :
                                    objColumn.ColumnName == "SWBWimWeight" ? "SWB Weight" :
                                    objColumn.ColumnName == "PermissibleWeight" ? "Permissible Weight" :
                                    objColumn.ColumnName == "Differences" ? "Differences" :
                                    objColumn.ColumnName == "OverloadStatus" ? "Overload(Y/N)" :
                                    objColumn.ColumnName == "OverlodeReamarks" ? "Remarks(Overload Collected,Y/N)" :
                                    "exclude_from_pdf";

                            }
                            AddFilterTable_Auto(doc, dtFilter, "WIM Overload Denied Report");
                            break;

                        case "wimtraffic_nh2":
                        case "wimtraffic":
                            // The totals loop sits inside this check. When the filter table has no
                            // row, the WIM traffic totals are not summed at all.
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["Fromdate"].ToString();
                                var Todate = dtFilter.Rows[0]["ToDate"].ToString();
                                var shift = dtFilter.Rows[0]["Shift"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneID"].ToString();
                                var Validate = dtFilter.Rows[0]["Validate"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "WIM Traffic Report");

                                // Eight pairs alternating true, false, the last being the blank
                                // pair.
                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Shift", shift, true);
                                AddCell2Column(table, "Lane Direction", Direction, false);
                                AddCell2Column(table, "Print Date & Time", datetimepri, true);
                                AddCell2Column(table, "Lane", laneid, false);
                                AddCell2Column(table, "Operation Type", Validate, true);
                                AddCell2Column(table, "", empty, false);


                                doc.Add(table);

                                #endregion

                                // Position 0 is not summed. Positions 1 to 24 are read as
                                // alternating volume and revenue pairs, one pair per class.
                                for (int Z = 0; Z < dtResult.Rows.Count; Z++)
                                {

                                    // Both volume and revenue go through Convert.ToInt32, so a
                                    // fractional revenue is rounded to the nearest whole number,
                                    // with ties to even, before it is added.
                                    CARVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[1]);
                                    CARREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[2]);
                                    LCVVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[3]);
                                    LCVREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[4]);
                                    LCVCOMMVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[5]);
                                    LCVCOMMREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[6]);
                                    BUSVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[7]);
                                    BUSREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[8]);
                                    TRUCKVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[9]);
                                    TRUCKREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[10]);
                                    BUS3AXVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[11]);
                                    BUS3AXREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[12]);
                                    MAV3AXVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[13]);
                                    MAV3AXREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[14]);
                                    MAV4AXVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[15]);
                                    MAV4AXREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[16]);
                                    MAV4AXARVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[17]);
                                    MAV4AXARREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[18]);
                                    MAV5AXVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[19]);
                                    MAV5AXREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[20]);
                                    MAV5AXARVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[21]);
                                    MAV5AXARREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[22]);
                                    MAV6AXVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[23]);
                                    MAV6AXREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[24]);
                                    // The _nh2 result has an extra MAV6AXAR volume and revenue
                                    // pair at positions 25 and 26. This moves OSV, tractor and the
                                    // totals two positions to the right, so OSV volume is read
                                    // from 27 in _nh2 and from 25 otherwise.
                                    if (reportName.ToLower().Equals("wimtraffic_nh2"))
                                    {
                                        MAV6AXARVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[25]);
                                        MAV6AXARREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[26]);


                                        OSVVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[27]);
                                        OSVREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[28]);
                                        COMTRACTORVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[29]);
                                        COMTRACTORREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[30]);
                                        // TotalVolume and TotalRevenue come from the result's own
                                        // total columns. They are not summed from the class pairs
                                        // above, so the two can disagree if the result's totals
                                        // do.
                                        TotalVolume += Convert.ToInt32(dtResult.Rows[Z].ItemArray[31]);
                                        TotalRevenue += Convert.ToInt32(dtResult.Rows[Z].ItemArray[32]);
                                    }
                                    else
                                    {
                                        OSVVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[25]);
                                        OSVREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[26]);
                                        COMTRACTORVALUME += Convert.ToInt32(dtResult.Rows[Z].ItemArray[27]);
                                        COMTRACTORREVENUE += Convert.ToInt32(dtResult.Rows[Z].ItemArray[28]);
                                        TotalVolume += Convert.ToInt32(dtResult.Rows[Z].ItemArray[29]);
                                        TotalRevenue += Convert.ToInt32(dtResult.Rows[Z].ItemArray[30]);
                                    }

                                }
                            }
                            break;
                        case "swbtransaction":
                        case "swbtransaction_nh2":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Both SWB variants share this map. Matching is exact, so "status"
                                // in lower case matches only a column named exactly status.
                                objColumn.ModifyColumnName =

                                 objColumn.ColumnName == "TransactionNumber" ? "TRXN Number" :
                                 objColumn.ColumnName == "TCUserID" ? "User" :
                                 objColumn.ColumnName == "LaneName" ? "LaneNo" :
                                objColumn.ColumnName == "PAYMENTMEAN" ? "MOP" :
                                objColumn.ColumnName == "Lanetxndatetime" ? "Lane TRXN & Date time" :
                                objColumn.ColumnName == "SWBtxndatetime" ? "SWB TRXN & Date" :
                                objColumn.ColumnName == "PlateNumber" ? "Vehicle Number" :
                                objColumn.ColumnName == "AllowableWT" ? "Permissible Weight" :
                                objColumn.ColumnName == "TCclassName" ? "TC Class" :
                                objColumn.ColumnName == "SWBUserID" ? "SWB User" :
                                objColumn.ColumnName == "WIMClassName" ? "SWB Class" :
                                objColumn.ColumnName == "SWBLeneID" ? "SWB LaneNo" :
                                objColumn.ColumnName == "AuditClass" ? "Audit Class" :
                                objColumn.ColumnName == "Axlecount" ? "Axle Count" :
                                objColumn.ColumnName == "LaneWt" ? "Lane Weight" :
                                objColumn.ColumnName == "SWBweight" ? "SWB Weight" :
                                objColumn.ColumnName == "Wtdifference" ? "Weight difference" :
                                objColumn.ColumnName == "WimOptType" ? "Collect/Refund" :
                                objColumn.ColumnName == "status" ? "Status" :
                                objColumn.ColumnName == "WIMPaidAmt" ? "Wim Paid Amount" :
                                objColumn.ColumnName == "SWBPaidAmount" ? "SWB Paid Amount" :
                                objColumn.ColumnName == "SWBRefundAmount" ? "SWB Refund" :
                                objColumn.ColumnName == "AuditAmount" ? "Audit Amount" :
                                objColumn.ColumnName == "ShortageExcess" ? "Shortage/Excess" :
                                "exclude_from_pdf";
                            }

                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATEPAR"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATEPAR"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneIDpar"].ToString();
                                var user = dtFilter.Rows[0]["UserIDpar"].ToString();
                                // VehicleClassText prints under Class, and Validate under
                                // Operation Type.
                                var vehicleclass = dtFilter.Rows[0]["VehicleClassText"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var Operationtype = dtFilter.Rows[0]["Validate"].ToString();
                                var shift = dtFilter.Rows[0]["Shiftpar"].ToString();
                                var Direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "SWB Transaction Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane", laneid, true);
                                AddCell2Column(table, "User", user, false);
                                AddCell2Column(table, "Class", vehicleclass, true);
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "Operation Type", Operationtype, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "Lane Direction", Direction, true);
                                AddCell2Column(table, "", empty, false);


                                doc.Add(table);
                                #endregion
                            }
                            // SwbTotalCount is the number of result rows.
                            SwbTotalCount = dtResult.Rows.Count;
                            // Runs whether or not the filter table has a row, unlike the WIM
                            // traffic totals, which sit inside that check.
                            for (int Z = 0; Z < dtResult.Rows.Count; Z++)
                            {

                                // Positions 19 to 22 are the collected, refunded, audit and
                                // shortage/excess amounts. Only the audit amount treats DBNull as
                                // 0; Convert.ToInt32 throws on DBNull in the other three.
                                // Convert.ToInt32 rounds a decimal to the nearest integer, with
                                // ties going to even.
                                SwbTotalColAmt += Convert.ToInt32(dtResult.Rows[Z].ItemArray[19]);
                                SwbTotalRefundAmt += Convert.ToInt32(dtResult.Rows[Z].ItemArray[20]);
                                SwbTotalAuditAmt += dtResult.Rows[Z].ItemArray[21].Equals(DBNull.Value) ? 0 : Convert.ToInt32(dtResult.Rows[Z].ItemArray[21]);
                                SwbTotalAuditShortageExcess += Convert.ToInt32(dtResult.Rows[Z].ItemArray[22]);
                            }

                            // Assigned rather than added: the audit total minus the refund total.
                            // An audit total of 5,000 and a refund total of 1,200 give 3,800. Both
                            // inputs are the accumulated members, so this reflects everything
                            // added to them so far.
                            NetSwbAmt = SwbTotalAuditAmt - SwbTotalRefundAmt;

                            break;
                        case "hardwaredowntime":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // autofaultnumber prints as Fault Number, Lane as Lane/Location
                                // and Status as HD Status.
                                objColumn.ModifyColumnName =
                                objColumn.ColumnName == "autofaultnumber" ? "Fault Number" :
                                objColumn.ColumnName == "Type" ? "Type" :
                                objColumn.ColumnName == "Lane" ? "Lane/Location" :
                                objColumn.ColumnName == "HardwareSoftware" ? "Hardware/Software/Accessories" :
                                objColumn.ColumnName == "Description" ? "Description" :
                                objColumn.ColumnName == "DownTime" ? "Down Time" :
                                objColumn.ColumnName == "DownReason" ? "Down Reason" :
                                objColumn.ColumnName == "UpTime" ? "Up Time" :
                                objColumn.ColumnName == "UPReason" ? "Up Reason" :
                                objColumn.ColumnName == "Status" ? "HD Status" :
                                "exclude_from_pdf";
                            }

                            AddFilterTable_Auto(doc, dtFilter, "H/W & S/W DwonTime");
                            break;

                        case "iavctransaction":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Seven titled columns. ProcessType keeps its own name as its
                                // title.
                                objColumn.ModifyColumnName =

                                 objColumn.ColumnName == "AVCTransactionNumber" ? "AVC Transaction Number" :
                                 objColumn.ColumnName == "TransactionTime" ? "AVC Transaction Date Time" :
                                 objColumn.ColumnName == "LANE" ? "Lane No." :
                                 objColumn.ColumnName == "AVCCLASS" ? "AVC Class" :
                                 objColumn.ColumnName == "NoOfAxle" ? "No Of Axle" :
                                 objColumn.ColumnName == "MaxHeight" ? "Max Height" :
                                  objColumn.ColumnName == "ProcessType" ? "ProcessType" :
                                "exclude_from_pdf";
                            }
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["fromdate"].ToString();
                                var Todate = dtFilter.Rows[0]["ToDate"].ToString();
                                var laneDirection = dtFilter.Rows[0]["DirectionName"].ToString();
                                var datetimepri = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var laneno = dtFilter.Rows[0]["LaneID"].ToString();
                                // vehicleClassText prints under Class. This header has six pairs
                                // and no blank one.
                                var laneclass = dtFilter.Rows[0]["vehicleClassText"].ToString();

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, "IAVC Transaction Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Lane Direction", laneDirection, false);
                                AddCell2Column(table, "Print Date & Time", datetimepri, false);
                                AddCell2Column(table, "Lane No.", laneno, false);
                                AddCell2Column(table, "Class", laneclass, false);


                                doc.Add(table);

                                #endregion

                            }

                            break;
                        case "anprandtcvrnaccuracy":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Only the serial and the two plate columns get titles. Every
                                // other column is excluded, so ColCount is at most 3 and the font
                                // size below is 7.
                                objColumn.ModifyColumnName =

                                    objColumn.ColumnName == "SrNo" ? "Sr no." :
                                    objColumn.ColumnName == "TCVRN" ? "TC VRN" :
                                    objColumn.ColumnName == "ANPRVRN" ? "ANPR VRN" :
                                    "exclude_from_pdf";
                            }

                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            // Totals for this report come from dtData1 (result table 1), not from
                            // the printed rows. Columns 0 and 1 are added up as doubles into
                            // ClassifiedCorrectly and Manually.
                            for (int Z = 0; Z < dtData1.Rows.Count; Z++)
                            {

                                ClassifiedCorrectly += Convert.ToDouble(dtData1.Rows[Z].ItemArray[0]);
                                Manually += Convert.ToDouble(dtData1.Rows[Z].ItemArray[1]);


                            }
                            break;
                        case "wimvsswbaccuracy":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // The title for TransactionNumber ends with a space. Subclassid
                                // and SWBclassid print as WIM Class and SWB Class.
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "TransactionNumber" ? "Transaction Number " :
                                    objColumn.ColumnName == "TransactionDateTime" ? "Transaction Date Time" :
                                    objColumn.ColumnName == "SWBDateTime" ? "SWB Date Time" :
                                    objColumn.ColumnName == "LaneNo" ? "LaneNo" :
                                    objColumn.ColumnName == "Subclassid" ? "WIM Class" :
                                    objColumn.ColumnName == "StandardWeight" ? "WIM Standard Weight(WT)" :
                                    objColumn.ColumnName == "SWBclassid" ? "SWB Class" :
                                    objColumn.ColumnName == "StandardWeightSWB" ? "SWB Standard Weight(WT)" :
                                    objColumn.ColumnName == "WIMWeight" ? "WIM Weight" :
                                    objColumn.ColumnName == "WIMAccuracy" ? "WIM Accuracy" :
                                    objColumn.ColumnName == "SWBWeight" ? "SWB Weight" :
                                    objColumn.ColumnName == "SWBAccuracy" ? "SWB Accuracy" :
                                    "exclude_from_pdf";
                            }
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var generatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                var empty = "";

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();
                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                // The header title depends on AccuracyStatus: 0 gives "WIM
                                // Accuracy Report" and any other value gives "WIM vs SWB Accuracy
                                // Report". Convert.ToInt32 throws on DBNull.
                                if (Convert.ToInt32(dtFilter.Rows[0]["AccuracyStatus"]) == 0)
                                    AddHeader2Column(table, "WIM Accuracy Report");
                                else
                                    AddHeader2Column(table, "WIM vs SWB Accuracy Report");

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Print Date & Time", generatetime, true);
                                AddCell2Column(table, "", empty, false);

                                doc.Add(table);
                                #endregion
                            }

                            // This sets TotalRecords, a separate member from the TotalRecord that
                            // other reports set.
                            TotalRecords = dtResult.Rows.Count;
                            break;
                        case "exemptionimagewise":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // ExemptImagePath is titled Vehicle Image. How its value is drawn
                                // is decided in WriteNewPdf.
                                objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "HTransactionNumber" ? "Transaction Number " :
                                        objColumn.ColumnName == "TrnxDateTime" ? "Date Time" :
                                        objColumn.ColumnName == "VehicleNumber" ? "Vehicle No" :
                                        objColumn.ColumnName == "LaneNo" ? "Lane No" :
                                        objColumn.ColumnName == "Subclass" ? "Class" :
                                        objColumn.ColumnName == "Exemptioncategory" ? "Exemption category" :
                                        objColumn.ColumnName == "ExemptImagePath" ? "Vehicle Image" : "exclude_from_pdf";

                            }
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            break;

                        case "wimvehicleprocesstime":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // The title for TrnxDateTime ends with a space. WIMActiveLoop
                                // prints as WIM Loop Active Time.
                                objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "TransactionNumber" ? "TransactionNumber" :
                                        objColumn.ColumnName == "TrnxDateTime" ? "Date Time " :
                                        objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" :
                                        objColumn.ColumnName == "Class" ? "Class" :
                                        objColumn.ColumnName == "WIMActiveLoop" ? "WIM Loop Active Time" :
                                        objColumn.ColumnName == "TxnCompleteTime" ? "Transaction Complete Time" :
                                        objColumn.ColumnName == "VehicleProcessTime" ? "Vehicle Process Time" : "exclude_from_pdf";

                            }
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            break;

                        case "eventviewer":
                            foreach (Columns objColumn in objColumnList)
                            {
                                objColumn.ModifyColumnName =
                                    objColumn.ColumnName == "ModuleName" ? "Module Name" :
                                    objColumn.ColumnName == "Description" ? "Log Description" :
                                    objColumn.ColumnName == "UserInfo" ? "User" :
                                    objColumn.ColumnName == "Class" ? "Class" :
                                    objColumn.ColumnName == "LogDate" ? "Date Time" : "exclude_from_pdf";

                            }

                            AddFilterTable_Auto(doc, dtFilter, "Event Viewer");
                            break;

                        case "loginusingroaster":
                            foreach (Columns objColumn in objColumnList)
                            {
                                objColumn.ModifyColumnName =
                                           objColumn.ColumnName == "UserRole" ? "User Role" :
                                           objColumn.ColumnName == "UserID" ? "User ID" :
                                           objColumn.ColumnName == "UserName" ? "User Name" :
                                           objColumn.ColumnName == "OperationDate" ? "Operation Date " :
                                           objColumn.ColumnName == "ShiftType" ? "Shift Type" :
                                           objColumn.ColumnName == "LoginStatus" ? "Login Status" :
                                           objColumn.ColumnName == "FloatStatus" ? "Float Status" :
                                           objColumn.ColumnName == "RosterCreatedDate" ? "Roster Created Date" :
                                           objColumn.ColumnName == "PlazaController" ? "Plaza Controller" : "exclude_from_pdf";

                            }
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            break;

                        case "onlineoffline":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Status prints as Login Mode. The title for ShiftsType ends with
                                // a space.
                                objColumn.ModifyColumnName =
                                         objColumn.ColumnName == "TCUserID" ? "TC User ID" :
                                         objColumn.ColumnName == "ShiftsType" ? "Shifts Type " :
                                         objColumn.ColumnName == "LaneID" ? "Lane No." :
                                         objColumn.ColumnName == "ShiftStartDateTime" ? "Shift Start Date Time" :
                                         objColumn.ColumnName == "ShiftEndDateTime" ? "Shift End Date Time" :
                                         objColumn.ColumnName == "Duration" ? "Duration" :
                                         objColumn.ColumnName == "Status" ? "Login Mode" : "exclude_from_pdf";

                            }

                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            break;

                        case "suspiciousdetails":
                            foreach (Columns objColumn in objColumnList)
                            {
                                // Lower-case names such as serialno and mobile_number must match
                                // the result's column names exactly, case included.
                                objColumn.ModifyColumnName =
                                        objColumn.ColumnName == "serialno" ? "Report ID" :
                                        objColumn.ColumnName == "loginuser" ? "Reported By" :
                                        objColumn.ColumnName == "setuser" ? "Reporting Officer/Authority" :
                                        objColumn.ColumnName == "description" ? "Message Description" :
                                        objColumn.ColumnName == "SentTime" ? "Report Date/Time" :
                                        objColumn.ColumnName == "mobile_number" ? "Officer/Authority Contact" :
                                        "exclude_from_pdf";

                            }

                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            break;

                        case "annualpassreport":
                            foreach (Columns objColumn in objColumnList)
                            {
                                objColumn.ModifyColumnName =
                                         objColumn.ColumnName == "TransactionNumber" ? "Transaction Number" :
                                         objColumn.ColumnName == "FastagTransactionNumber" ? "Fastag Trxn. Number" :
                                         objColumn.ColumnName == "TransactionDateTime" ? "Transaction Date Time" :
                                         objColumn.ColumnName == "LaneNo" ? "Lane No." :
                                         objColumn.ColumnName == "TagID" ? "Tag ID" :
                                         objColumn.ColumnName == "TCClass" ? "TC Class" :
                                         objColumn.ColumnName == "AVCClass" ? "AVC Class" :
                                         objColumn.ColumnName == "TagClass" ? "Tag Class" :
                                         objColumn.ColumnName == "VehicleNumber" ? "Vehicle Number" : "exclude_from_pdf";

                            }

                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            // TotalRecord is the plain row count here. It is set after the header
                            // has been added.
                            TotalRecord = dtResult.Rows.Count;

                            break;
                        case "exemptionreport_nh2":
                            // No column titles are set here. The header is titled with pdfName,
                            // and the result's last row is taken out before rendering further
                            // down.
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var vehicleClass = dtFilter.Rows[0]["vehicleClass"].ToString();
                                var shift = dtFilter.Rows[0]["Shift"].ToString();
                                var userid = dtFilter.Rows[0]["UserID"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneID"].ToString();
                                var validate = dtFilter.Rows[0]["Validate"].ToString();
                                var direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var exemptype = dtFilter.Rows[0]["ExemptionTypeText"].ToString();
                                var generatetime = dtFilter.Rows[0]["GenerateDatetime"].ToString();

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                // Titled with pdfName, so the name the caller passed heads the
                                // header table.
                                AddHeader2Column(table, pdfName);

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Class", vehicleClass, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "User", userid, true);
                                AddCell2Column(table, "LaneNo", laneid, false);
                                AddCell2Column(table, "Operation Type", validate, true);
                                AddCell2Column(table, "Exemption Type", exemptype, false);
                                AddCell2Column(table, "Direction Name", direction, true);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);

                                doc.Add(table);

                                #endregion

                            }
                            break;
                        case "exemptionreport":
                            // The same header as exemptionreport_nh2, built from the same ten
                            // filter columns.
                            if (dtFilter.Rows.Count > 0)
                            {
                                var Fromdate = dtFilter.Rows[0]["FROMDATE"].ToString();
                                var Todate = dtFilter.Rows[0]["TODATE"].ToString();
                                var vehicleClass = dtFilter.Rows[0]["vehicleClass"].ToString();
                                var shift = dtFilter.Rows[0]["Shift"].ToString();
                                var userid = dtFilter.Rows[0]["UserID"].ToString();
                                var laneid = dtFilter.Rows[0]["LaneID"].ToString();
                                var validate = dtFilter.Rows[0]["Validate"].ToString();
                                var direction = dtFilter.Rows[0]["DirectionName"].ToString();
                                var exemptype = dtFilter.Rows[0]["ExemptionTypeText"].ToString();
                                var generatetime = dtFilter.Rows[0]["GenerateDatetime"].ToString();

                                #region Header Design

                                Table table = new Table(UnitValue.CreatePercentArray(8)).UseAllAvailableWidth();

                                table.SetMarginTop(15);
                                table.SetMarginBottom(15);

                                AddHeader2Column(table, pdfName);

                                AddCell2Column(table, "From Date", Fromdate, true);
                                AddCell2Column(table, "To Date", Todate, false);
                                AddCell2Column(table, "Class", vehicleClass, true);
                                AddCell2Column(table, "Shift", shift, false);
                                AddCell2Column(table, "User", userid, true);
                                AddCell2Column(table, "LaneNo", laneid, false);
                                AddCell2Column(table, "Operation Type", validate, true);
                                AddCell2Column(table, "Exemption Type", exemptype, false);
                                AddCell2Column(table, "Direction Name", direction, true);
                                AddCell2Column(table, "Print Date & Time", generatetime, false);

                                doc.Add(table);

                                #endregion

                            }
                            break;

                        case "fastagbankamountcomparison":
                            // No titles are set, so ColCount comes from the initial
                            // ModifyColumnName of each entry.
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            TotalRecord = dtResult.Rows.Count;
                            break;

                        case "dqrpaymentreport":
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            TotalRecord = dtResult.Rows.Count;
                            break;

                        case "rssireport":
                            AddFilterTable_Auto(doc, dtFilter, pdfName);
                            // For this report TotalRecord is the sum of TotalRFIDReadCount over
                            // all rows, not the row count. Read counts of 12, 30 and 8 give 50.
                            TotalRecord = dtResult.AsEnumerable().Sum(r => r["TotalRFIDReadCount"] == DBNull.Value ? 0 : Convert.ToInt32(r["TotalRFIDReadCount"]));
                            break;
                    }

                    // Read once, before the exemption reports remove their last row, and used for
                    // every split calculation below.
                    int intRowCount = dtResult.Rows.Count;

                    // For an empty result, a "No record found" block stands in for the data and
                    // doc is closed at once. tempFolder then holds only 1.pdf when MergePdf runs.
                    if (intRowCount > 0)
                    {
                        // In both exemption reports the final row of the result is set aside in
                        // exemptionreportlastRowStored and removed from the table, so it is never
                        // drawn as an ordinary data row. intRowCount was read before the removal
                        // and still counts that row; with 10 rows, Take(10) returns the 9 that
                        // remain. Both reports must return an ExemptionOrder column, because
                        // DataColumnCollection.Remove(string) throws ArgumentException when the
                        // name is not found.
                        if (reportName.ToLower().Equals("exemptionreport_nh2") || reportName.ToLower().Equals("exemptionreport"))
                        {
                            //Make a copy of datarow cell value to not loos the value after removing the row
                            exemptionreportlastRowStored = dtResult.NewRow();
                            // The row from NewRow is detached and is never added to dtResult, so
                            // it is neither removed by RemoveAt nor rendered with the data.
                            // ItemArray hands back a new array of the values.
                            exemptionreportlastRowStored.ItemArray = dtResult.Rows[intRowCount - 1].ItemArray;
                            // After this, dtResult holds intRowCount − 1 rows. The stored copy is
                            // the only place those values remain.
                            dtResult.Rows.RemoveAt(intRowCount - 1);

                            //remove ExemptionOrder Colmn after store its value in var exemptionreportlastRowStored
                            dtResult.Columns.Remove("ExemptionOrder");
                        }

                        // Only columns that received a real title are counted. The count sets the
                        // font size below and is passed to every part.
                        int ColCount = objColumnList.Where(x => x.ModifyColumnName != "exclude_from_pdf").Count();
                        // Fewer than 11 printed columns give size 7, 11 to 19 give 6, and 20 or
                        // more give 7 again. For example, 9 columns give 7, 15 give 6 and 24 give
                        // 7.
                        valueFontSize = ColCount < 11 ? 7 : ColCount < 20 ? 6 : 7;

                        // The number of parts. Each one becomes a numbered file in tempFolder,
                        // written by its own task.
                        int splitPageFor = 0;
                        // The number of rows in each part before the remainder is added to the
                        // last one.
                        int noOfRowPerThread = 0;
                        // Part counts: wimoverloaddetail_nh2 uses 80 parts above 1,500 rows and 2
                        // parts at or below that, or 1 part for a single row. Every other report uses 8 parts above 1,300 rows
                        // and a single part otherwise. ReportName is assigned in this method only
                        // for wimoverloaddetail_nh2 and rssireport, so for any other report this
                        // compares whatever value the member already holds. For
                        // wimoverloaddetail_nh2, 1,000 rows give 2 parts of 500. A single row
                        // gives one part that holds that row.
                        if (ReportName.Equals("wimoverloaddetail_nh2"))
                        {
                            // Above 1,500 rows every part gets at least 18 rows, so no part is
                            // empty. With 1,501 rows, 1,501 / 80 = 18, so parts 1 to 79 get 18
                            // rows each and part 80 gets 18 + 61 = 79.
                            splitPageFor = intRowCount > 1500 ? 80 : Math.Min(2, intRowCount);
                            noOfRowPerThread = intRowCount / splitPageFor; //WIM OVERLOAD
                        }
                        else
                        {
                            // The threshold is strict. 1,300 rows stay in one part, while 1,301
                            // rows give 8 parts: seven of 162 rows and a last one of 162 + 5 =
                            // 167.
                            splitPageFor = intRowCount > 1300 ? 8 : 1;
                            noOfRowPerThread = intRowCount / splitPageFor;
                        }
                        // The last part takes the rows that the integer division leaves over. With
                        // 10,005 rows split 8 ways, 10,005 / 8 = 1,250 and 10,005 % 8 = 5. Parts 1
                        // to 7 get 1,250 rows each and part 8 gets 1,255, since 7 × 1,250 + 1,255
                        // = 10,005. With a single part, noOfRowPerThread already equals
                        // intRowCount and the remainder is 0.
                        int remainingRows = (noOfRowPerThread + (intRowCount % splitPageFor));
                        // Holds each part's ThreadList in part order. These are the same objects
                        // the tasks receive.
                        List<ThreadList> _objUpdateParameter = new List<ThreadList>(); //Initialize List for mapping SP values
                        // One task per part, added in part order, so the list lines up with the
                        // part numbers.
                        List<Task> _objTasks = new List<Task>();
                        // WriteNewPdf gets isLastPage = true only for the final part. With a
                        // single part, that part is both the first and the last.
                        for (int page = 0; page < splitPageFor; page++)
                        {
                            bool isLastPage = false;
                            if (splitPageFor != 1)
                            {
                                if (page == splitPageFor - 1)
                                    isLastPage = true;
                            }
                            else
                            {
                                isLastPage = true;
                            }
                            // Each part gets its own DataTable copy, so the tasks below never read
                            // dtResult while it is being enumerated here. Skip and Take stop at
                            // the end of the table, so a table shorter than intRowCount just gives
                            // a shorter last part. CopyToDataTable throws
                            // InvalidOperationException on an empty sequence, so a part that
                            // receives no rows ends the whole call in the catch with "error".
                            DataTable dt = dtResult.Rows.Cast<DataRow>().Skip(page * noOfRowPerThread).
                                Take((page + 1 == splitPageFor) ? remainingRows : noOfRowPerThread).CopyToDataTable();
                            // For Add Sl No in PDF according to page no.
                            int slNoStartNumber = 1;

                            // Serial numbers continue across parts: part index × rows per part +
                            // 1. With 1,250 rows per part, part index 3 (file 4.pdf) starts at
                            // 3,751. This stays correct because only the last part differs in
                            // size. When addSlNo is false, every part starts at 1.
                            if (addSlNo && page != 0)
                            {
                                slNoStartNumber = page * noOfRowPerThread + 1;
                            }

                            // Only the list is new. The Columns objects in it are the same
                            // instances for every task; Columns is a class, because its members
                            // are assigned through foreach variables above. Tasks have to leave
                            // them unchanged.
                            List<Columns> objColumnListNew = new List<Columns>(objColumnList); //Assign Global object / variable to local variable for thread safe
                            // A new ThreadList per part, so no two tasks share one.
                            ThreadList obj = new ThreadList();
                            // Order is 1-based and sets the part's file name. Page 0 becomes Order
                            // 1, which is the file pdfDoc already has open.
                            obj.Order = page + 1;
                            // dt, obj, slNoStartNumber and isLastPage are declared inside the loop
                            // body, so each lambda captures its own copies and the loop variable
                            // page is not captured. Every task receives the same doc instance.
                            _objTasks.Add(Task.Run(() =>
                            {
                                // Part files are named by Order, from 1.pdf up to N.pdf in
                                // tempFolder. The first part's path is the one pdfDoc is already
                                // writing to.
                                WriteNewPdf(obj, dt, doc, objColumnListNew, tempFolder + obj.Order.ToString() + ".pdf",
                                ColCount, slNoStartNumber, reportName, isLastPage);
                            }));

                            _objUpdateParameter.Add(obj);//Add single object values in List

                        }
                        // Blocks the request thread until every part has finished. A failure in
                        // any task comes out of Wait as an AggregateException, which the catch
                        // below turns into "error". The logged Message is the aggregate's text,
                        // not the inner task's.
                        Task _objtask = Task.WhenAll(_objTasks);
                        // Wait runs on the request thread. Nothing after it proceeds until every
                        // part has been written or one of them has failed.
                        _objtask.Wait();
                    }
                    else
                    {
                        // The second argument marks this as a large table.
                        Table no_records = new Table(UnitValue.CreatePercentArray(1), true);
                        // A single-column table holding one cell: red 15-point text, centred both
                        // ways, in a fixed 50-point height, carrying the message.
                        no_records.AddCell(new Cell().SetFontSize(15).SetFontColor(ColorConstants.RED).SetHeight(50).SetTextAlignment(TextAlignment.CENTER).SetVerticalAlignment(VerticalAlignment.MIDDLE).Add(new Paragraph("No record found")));
                        // A second, empty cell follows the message cell in the same column.
                        no_records.AddCell(new Cell().Add(new Paragraph("")));
                        doc.Add(no_records);
                        // Because of SetCloseWriter, closing doc also closes pdfDoc and its
                        // writer, so 1.pdf is complete before MergePdf runs.
                        doc.Close();
                    }

                    // Runs on both paths, after all part tasks have finished or after the
                    // empty-result document has been closed.
                    MergePdf(tempFolder, finalPdfName); //created MergepdfMethod
                    // Only the file name is returned; the file itself sits in rootPath, outside
                    // tempFolder.
                    strResult = pdfName + ".pdf";

                    // No trailing newline, so the finish stamp is the last text in the log entry.
                    sbPdfLog.Append(DateTime.Now.ToString("HH:mm:ss") + "\tpdf created");


                    // On the data path nothing above closes pdfDoc, so it is closed here, after
                    // MergePdf has run. On the empty path doc.Close has already closed it and
                    // IsClosed skips this. Because of SetCloseWriter, closing also closes the
                    // writer and its file.
                    if (pdfDoc != null && !pdfDoc.IsClosed()) pdfDoc.Close();
                }
            }
            catch (Exception e)
            {
                // Only the exception message reaches the log, not the stack trace.
                sbPdfLog.Append(e.Message);
                // Replaces any value set earlier, including the file name when the failure came
                // after MergePdf.
                strResult = "error";
            }
            finally
            {
                // Arrays of 85,000 bytes or more go to the large object heap, which is not
                // compacted by default. CompactOnce makes the next blocking full collection
                // compact it and then returns the setting to Default, and GC.Collect() starts that
                // collection at once. This runs after every call, whether it succeeded or failed.
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                // Runs on every call and blocks the request thread until the collection has
                // finished.
                GC.Collect();
                // Written in finally, so every call produces exactly one log entry. It holds the
                // start stamp plus either the finish stamp or the exception message.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ReportLogDetail, reportName + ".Pdf", "", sbPdfLog.ToString(), 1);
            }

            // Returns the empty string, the file name or "error", as set above.
            return strResult;

        }
    }
}
