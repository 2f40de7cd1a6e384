/*
 * Builds PDF reports with iText from DataSets, writes them under the web root's report-viewer
 * folder and returns the file name for the viewer. The VRN analysis method writes one document
 * directly, with valid and invalid state-code tables and running totals. The lanewise and group-by
 * methods work in stages. They write a header document into a time-stamped temp folder and split
 * the data rows into chunks, which WriteNewPdf or WriteNewGroupPdf render in parallel into
 * numbered files. They wait for all chunks, then pass the folder to MergePdf to build the final
 * file. The methods store the login name in the shared GeneratedByUserId field, build a log text,
 * and in a finally block force a compacting garbage collection.
 */
using System.Data;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using System.Data.Common;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        /// <summary>
        /// This is set from the active column count before the parallel workers start, and it is
        /// shared by everything using this controller instance.
        /// </summary>
        /// <summary>
        /// This is set by GenerateGroupBy from table 1 of the incoming data set.
        /// </summary>

        public string GenerateVrnAnalysisPdf(DataSet ds, string reportName, string pdfName, string loginUserName = "", bool pdfInLandcape = true)
        {
            // Expects at least four tables: table 0 holds per-state valid rows (StateCode,
            // CorrectVRN, WrongVRN), table 1 holds invalid codes (StateCodeInValid, WrongVRN),
            // table 2 holds one filter row and table 3 the plaza header data. Returns pdfName +
            // ".pdf" on success and "error" when anything throws. When ds is null or has three or
            // fewer tables it returns an empty string and writes no file.
            string pdfFileName = string.Empty;
            // Log text accumulates here and is written once in the finally block, so it also
            // records any exception message.
            string logMessage = System.DateTime.Now.ToString("HH:mm:ss") + "\tstart writing pdf\n";
            try
            {
                // Read later by the "Generated By" footer row; as a controller field it is shared
                // by anything else using this instance.
                GeneratedByUserId = loginUserName;
                if (ds != null)
                {
                    if (ds.Tables.Count > 3)
                    {
                        // No temp folder here: this report is written in a single pass straight to
                        // its final path.
                        string filepathmain = Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/" + pdfName + ".pdf";

                        DataTable dtCorrect = ds.Tables[0];
                        DataTable dtInCorrect = ds.Tables[1];
                        DataTable dtPlazaData = ds.Tables[3];
                        DataTable dtFilter = ds.Tables[2];
                        var fileInfo1 = new FileInfo(filepathmain);
                        // Creates the report folder if it is missing; DirectoryInfo.Create does
                        // nothing when it already exists.
                        fileInfo1.Directory.Create();
                        PdfDocument objPdf = null;
                        objPdf = new PdfDocument(new PdfWriter(filepathmain));
                        // With SetCloseWriter, closing the document also closes the file stream.
                        // SetFlushUnusedObjects lets iText write out objects it no longer needs,
                        // which keeps memory lower for long tables.
                        objPdf.SetCloseWriter(true);
                        objPdf.SetCloseReader(true);
                        objPdf.SetFlushUnusedObjects(true);
                        var doc = new Document(objPdf);

                        // Plaza details are added first so they sit above the parameter table on
                        // the first page.
                        AddPlazaDetails(doc, dtPlazaData);

                        #region PDF First Table

                        // The parameter table is printed only when valid rows exist. If dtFilter
                        // has no rows, Rows[0] throws and the catch turns the result into "error".
                        if (dtCorrect.Rows.Count > 0)
                        {
                            string FROMDATE = dtFilter.Rows[0]["FROMDATE"].ToString();
                            string TODATE = dtFilter.Rows[0]["TODATE"].ToString();
                            string LaneDirection = dtFilter.Rows[0]["LaneDirection"].ToString();
                            string Generatedatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();

                            //parameter table
                            var tableparameter = (new Table(UnitValue.CreatePercentArray(8))).UseAllAvailableWidth();
                            tableparameter.SetMarginTop(15);
                            tableparameter.SetMarginBottom(15);
                            AddHeader2Column(tableparameter, "VRN Analysis Report");
                            AddCell2Column(tableparameter, "From Date", FROMDATE, true);
                            AddCell2Column(tableparameter, "To Date", TODATE, false);
                            AddCell2Column(tableparameter, "Lane Direction", LaneDirection, true);
                            AddCell2Column(tableparameter, "Print Date & Time", Generatedatetime, false);
                            doc.Add(tableparameter);

                        }
                        #endregion

                        // Both state-code sections depend on table 0 having rows. When it is empty
                        // the report shows only "No record found", even if table 1 holds invalid
                        // codes.
                        if (dtCorrect.Rows.Count > 0)
                        {
                            #region Validdata

                            #region Headertable
                            // The heading is a separate one-row table spanning three columns, so
                            // it is laid out as its own block above the data table.
                            var tableHeader = new Table(UnitValue.CreatePercentArray(3), true);
                            Cell cell = new Cell(1, 3).Add(new Paragraph("Valid State Code").SetFontSize(14).SetTextAlignment(TextAlignment.CENTER));
                            tableHeader.AddCell(cell);
                            doc.Add(tableHeader);

                            #endregion Headertable
                            // The true flag makes this a large table. It is added to the document
                            // before its rows exist so Flush can write finished rows out, and
                            // Complete must be called after the last row.
                            var table = new Table(UnitValue.CreatePercentArray(3), true);
                            AddHeaderCellValue(table, "State Code", 7);
                            AddHeaderCellValue(table, "Correct VRN", 7);
                            AddHeaderCellValue(table, "Wrong VRN", 7);


                            doc.Add(table);

                            int totalcorrect = 0;
                            int totalincorrect = 0;
                            int correct = 0;
                            int incorrect = 0;
                            for (int rc = 0; rc < dtCorrect.Rows.Count; rc++)
                            {
                                // Every 100 rows (at rc 100, 200, ...) the rows added so far are
                                // flushed to the document. The rc > 0 test skips a flush before
                                // any row is added.
                                if (rc > 0 && rc % 100 == 0)
                                {

                                    table.Flush();
                                }

                                // Convert.ToInt32 throws on DBNull, so a null count aborts the
                                // whole report into the "error" result. Example: rows with counts
                                // (5, 2) and (3, 1) give totals 8 and 3.
                                correct = Convert.ToInt32(dtCorrect.Rows[rc]["CorrectVRN"]);
                                incorrect = Convert.ToInt32(dtCorrect.Rows[rc]["WrongVRN"]);

                                AddCellValue(table, dtCorrect.Rows[rc]["StateCode"].ToString(), false, 7);
                                AddCellValue(table, correct.ToString(), true, 7);
                                AddCellValue(table, incorrect.ToString(), true, 7);

                                totalcorrect += correct;
                                totalincorrect += incorrect;
                            }

                            // The totals row is appended after the loop as the last row of the
                            // same large table, before Complete.
                            AddCellValue(table, "Total", false, 7);
                            AddCellValue(table, totalcorrect.ToString(), true, 7);
                            AddCellValue(table, totalincorrect.ToString(), true, 7);
                            // The bottom margin separates the valid section from the invalid
                            // heading that follows.
                            table.SetMarginBottom(20);
                            table.Complete();
                            #endregion

                            #region Invaliddata
                            var tableHeader2 = new Table(UnitValue.CreatePercentArray(3), true);
                            Cell cell2 = new Cell(1, 3).Add(new Paragraph("InValid State Code").SetFontSize(14).SetTextAlignment(TextAlignment.CENTER));
                            tableHeader2.AddCell(cell2);
                            doc.Add(tableHeader2);
                            // Two columns here because invalid codes carry only a wrong count.
                            var table2 = new Table(UnitValue.CreatePercentArray(2), true);
                            AddHeaderCellValue(table2, "State Code", 7);
                            AddHeaderCellValue(table2, "Wrong VRN", 7);

                            doc.Add(table2);

                            int totalInValid = 0;
                            int InValid = 0;
                            // Same 100-row flush pattern as above. An empty table 1 still produces
                            // the header row and a Total row of 0.
                            for (int rc = 0; rc < dtInCorrect.Rows.Count; rc++)
                            {
                                if (rc > 0 && rc % 100 == 0)
                                {

                                    table2.Flush();
                                }


                                InValid = Convert.ToInt32(dtInCorrect.Rows[rc]["WrongVRN"]);

                                AddCellValue(table2, dtInCorrect.Rows[rc]["StateCodeInValid"].ToString(), false, 7);

                                AddCellValue(table2, InValid.ToString(), true, 7);

                                totalInValid += InValid;
                            }

                            AddCellValue(table2, "Total", false, 7);
                            AddCellValue(table2, totalInValid.ToString(), true, 7);
                            table2.Complete();

                            // Footer row naming the user from GeneratedByUserId, shaded light grey
                            // converted from RGB to CMYK.
                            var tableSummary = new Table(UnitValue.CreatePercentArray(3), true);
                            Cell cellValue = new Cell(1, 3).
                                            Add(new Paragraph("Generated By : " + GeneratedByUserId).
                                            SetFontSize(10).SetTextAlignment(TextAlignment.LEFT)
                                );
                            cellValue.SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(223, 225, 230)));
                            tableSummary.AddCell(cellValue);
                            doc.Add(tableSummary);
                            tableSummary.Complete();
                            #endregion
                        }
                        else
                        {
                            // One-column message table; the second, empty cell adds a blank row
                            // below the message.
                            var table = new Table(UnitValue.CreatePercentArray(1), true);
                            table.AddCell(new Cell()
                                            .SetFontSize(15)
                                            .SetFontColor(ColorConstants.RED)
                                            .SetHeight(50)
                                            .SetTextAlignment(TextAlignment.CENTER)
                                            .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                            .Add(new Paragraph("No record found"))
                                            );
                            table.AddCell(new Cell()
                                            .Add(new Paragraph(""))
                                            );
                            doc.Add(table);
                        }

                        // Closing the Document writes the remaining content and, because of
                        // SetCloseWriter, closes the file. The return name is set only after that
                        // succeeds.
                        doc.Close();
                        pdfFileName = pdfName + ".pdf";
                        logMessage += System.DateTime.Now.ToString("HH:mm:ss") + "\tpdf created";
                        // Closes the PdfDocument only if closing the Document has not already done
                        // so.
                        if (objPdf != null && !objPdf.IsClosed())
                        {
                            objPdf.Close();
                        }
                    } // if (ds.Tables.Count > 3)
                }
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, so callers must check for the literal
                // "error" return value.
                logMessage += e.Message;
                pdfFileName = "error";
            }
            finally
            {
                // CompactOnce makes the next blocking full collection also compact the large
                // object heap, after which the runtime resets the setting. GC.Collect triggers
                // that collection immediately. This runs on success and on failure.
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode
                   = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Other, pdfName + " Pdf", "", logMessage, 1);
            }

            return pdfFileName;
        }
        /// <summary>
        /// Renders ds.Tables[0], with header and filter tables passed in separately, so ds needs
        /// only one table. Returns Report + ".pdf" on success, "error" on exception, and an empty
        /// string when ds is null or has no tables. Report names the final file and titles the
        /// filter table. reportName is passed to the workers and names the log entry.
        /// </summary>
        public string GeneratePdfLanewise(DataSet ds, DataTable dtHeader1, DataTable dtFilter1, string reportName, string Report, string loginUserName = "", bool pdfInLandcape = true, bool addSlNo = false)
        {
            Document doc;
            string tempFolder;
            int activeColCount;
            string pdfFileName = string.Empty;
            string logMessage = System.DateTime.Now.ToString("HH:mm:ss") + "\tstart writing pdf\n";
            try
            {
                if (ds != null)
                {
                    if (ds.Tables.Count >= 1)
                    {

                        // Set only after ds passes the null and table-count checks.
                        GeneratedByUserId = loginUserName;
                        string filepathmain = Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/";
                        // The temp folder name is the time of day as 12-hour hours, minutes,
                        // seconds and hundredths; for example, 03:07:09.45 gives "03070945/".
                        // Chunk files named by Order (1.pdf, 2.pdf, ...) are written here for
                        // MergePdf.
                        tempFolder = filepathmain + DateTime.Now.ToString("hhmmssff") + "/";
                        // The header document is written to 1.pdf, which is also the path given to
                        // the first chunk (Order 1).
                        string filepath = tempFolder + "1.pdf";
                        string filepathmainpdf = filepathmain + Report + ".pdf";
                        DataTable dt = ds.Tables[0];
                        DataTable dtHeader = dtHeader1;
                        DataTable dtFilter = dtFilter1;
                        int count = dt.Columns.Count;
                        List<Columns> ObjColumnList = new List<Columns> { };
                        string ColumnChangeDataType = "decimal,int32,int64,float";

                        var fileInfo = new FileInfo(filepath);
                        fileInfo.Directory.Create();
                        PdfDocument objPdf = null;
                        objPdf = new PdfDocument(new PdfWriter(filepath));
                        objPdf.SetCloseWriter(true);
                        objPdf.SetCloseReader(true);
                        objPdf.SetFlushUnusedObjects(true);
                        // Starts as A3 landscape. When pdfInLandcape is false, a second Document
                        // on the same PdfDocument with the default page size replaces it, and that
                        // replacement is the one handed to the workers.
                        doc = new Document(objPdf, PageSize.A3.Rotate());
                        if (!pdfInLandcape)
                            doc = new Document(objPdf);

                        AddPlazaDetails(doc, dtHeader);

                        // One Columns entry per DataTable column, in order. RightTextAlign is a
                        // substring test of the lowercased type name against the numeric list:
                        // Decimal and Int64 match, while Double or Int16 do not and stay left
                        // aligned.
                        for (int i = 0; i < count; i++)
                        {
                            ObjColumnList.Add(new Columns
                            {
                                ColumnName = dt.Columns[i].ColumnName,
                                RightTextAlign = (ColumnChangeDataType.Contains(dt.Columns[i].DataType.Name.ToLower()) ? true : false)
                            });
                        }
                        AddFilterTable_Auto(doc, dtFilter, Report);

                        var countRows = dt.Rows.Count;

                        if (countRows > 0)
                        {
                            // Counts columns whose ModifyColumnName differs from the exclusion
                            // marker; this method does not set ModifyColumnName itself. Each
                            // worker captures this value.
                            activeColCount = ObjColumnList.Where(x => x.ModifyColumnName != "exclude_from_pdf").Count();

                            // Worked example: 8 active columns give size 7, 15 give 6 and 25 give
                            // 5.
                            valueFontSize = activeColCount < 11 ? 7 : activeColCount < 20 ? 6 : 5;

                            // More than 1300 rows are split into eight chunks, otherwise one. Each
                            // chunk gets countRows / Threads rows and the last also takes the
                            // remainder. For example, 1305 rows give 163 per chunk, and chunk
                            // eight starts at row 1141 and takes 164, covering all 1305. Eight
                            // chunks only occur above 1300 rows, so no chunk is empty and
                            // CopyToDataTable never receives an empty sequence, which it would
                            // reject.
                            int Threads = countRows > 1300 ? 8 : 1;
                            int remainder = countRows / Threads;
                            int rowCountRemain = remainder + (countRows % Threads);
                            List<ThreadList> objThread = new List<ThreadList> { };
                            List<Task> tasks = new List<Task> { };
                            for (int i = 0; i < Threads; i++)
                            {
                                // Declared inside the loop so each lambda captures its own value.
                                // Hoisting this, dd, the column list or objThreadList out of the
                                // loop would let tasks read values from later iterations.
                                int slNoStartNumber = 1;

                                DataTable dd = dt.Rows.Cast<DataRow>().Skip(i * remainder).Take((i + 1 == Threads) ? rowCountRemain : remainder).CopyToDataTable<DataRow>();
                                // With addSlNo, numbering continues across chunks: at 163 rows per
                                // chunk, chunk three (i = 2) starts at 327. Without it, every
                                // chunk starts at 1.
                                if (addSlNo == true && i != 0)
                                {
                                    slNoStartNumber = (i * remainder) + 1;
                                }
                                // Each worker gets its own list, but the Columns objects inside
                                // are the same instances for all workers.
                                List<Columns> objColumnListNew = new List<Columns>(ObjColumnList);



                                ThreadList objThreadList = new ThreadList();
                                objThreadList.Order = i + 1;
                                // All workers receive the same Document instance, plus their own
                                // rows, serial start and target file path.
                                tasks.Add(Task.Run(() => WriteNewPdf(objThreadList, dd, doc, objColumnListNew, tempFolder + objThreadList.Order.ToString() + ".pdf", activeColCount, slNoStartNumber, reportName, true)));
                                objThread.Add(objThreadList);
                            }

                            // Blocks the request thread until every chunk finishes. A failure in
                            // any task surfaces from Wait as an AggregateException, which the
                            // catch logs and turns into "error".
                            var t = Task.WhenAll(tasks);
                            t.Wait(); // Wait for the task to complete.


                        } // if(countRows>0)
                        else
                        {
                            var table = new Table(UnitValue.CreatePercentArray(1), true);
                            table.AddCell(new Cell()
                                            .SetFontSize(15)
                                            .SetFontColor(ColorConstants.RED)
                                            .SetHeight(50)
                                            .SetTextAlignment(TextAlignment.CENTER)
                                            .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                            .Add(new Paragraph("No record found"))
                                            );
                            table.AddCell(new Cell()
                                            .Add(new Paragraph(""))
                                            );
                            doc.Add(table);
                            // In this branch the header document is closed here, before merging;
                            // the branch with rows does not close doc itself in this method.
                            doc.Close();
                        }
                        // Runs in both branches once all workers have finished, with the temp
                        // folder and the final path.
                        MergePdf(tempFolder, filepathmainpdf);
                        pdfFileName = Report + ".pdf";
                        logMessage += System.DateTime.Now.ToString("HH:mm:ss") + "\tpdf created";
                        if (objPdf != null && !objPdf.IsClosed())
                        {
                            objPdf.Close();
                        }

                    }  // if (ds.Tables.Count >= 1)
                }  // if (ds != null)
            }
            catch (Exception e)
            {
                logMessage += e.Message;
                pdfFileName = "error";
            }
            finally
            {
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode
                    = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                // Unlike the other two methods, the log entry is named after reportName.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Other, reportName + ".Pdf", "", logMessage, 1);
            }
            return pdfFileName;
        }

        /// <summary>
        /// Chooses table roles by report name, maps column names to per-report display headings,
        /// then renders rows in parallel with WriteNewGroupPdf. Needs more than two tables, but the
        /// daybook variants read tables 4 and 5, so a set of three or four tables throws for them
        /// and returns "error". groupBy is passed straight to the workers.
        /// </summary>
        public string GenerateGroupBy(DataSet ds, string reportName, string loginuser, bool groupBy, bool pdfInLandcape = true)
        {
            Document doc;
            List<Columns> objColumnList;
            string tempFolder;
            int activeColCount;

            string pdfFileName = string.Empty;
            string logMessage = System.DateTime.Now.ToString("HH:mm:ss") + "\tstart writing pdf\n";

            try
            {
                GeneratedByUserId = loginuser;
                if (ds != null)
                {
                    if (ds.Tables.Count > 2)
                    {
                        string filepathmain = Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/";
                        tempFolder = filepathmain + DateTime.Now.ToString("hhmmssff") + "/";
                        string filepath = tempFolder + "1.pdf";
                        string filepathmainpdf = filepathmain + reportName + ".pdf";

                        DataTable dt;
                        DataTable dtHeader;
                        DataTable dtFilter;
                        //Temp file generate
                        switch (reportName.ToLower())
                        {
                            // Daybook variants take the header from table 4 and the filter from
                            // table 5.
                            case "daybook":
                                dt = ds.Tables[0];
                                dtHeader = ds.Tables[4];
                                dtFilter = ds.Tables[5];
                                break;
                            case "daybookuserwise":
                                dt = ds.Tables[0];
                                dtHeader = ds.Tables[4];
                                dtFilter = ds.Tables[5];
                                break;
                            case "hourlytraffic":
                                dt = ds.Tables[0];
                                dtHeader = ds.Tables[1];
                                dtFilter = ds.Tables[2];
                                // isNh2 is set only by the two hourly cases; other report names
                                // leave the value a previous call stored in the field.
                                isNh2 = 0;
                                break;
                            case "hourlytraffic_nh2":
                                dt = ds.Tables[0];
                                dtHeader = ds.Tables[1];
                                dtFilter = ds.Tables[2];
                                isNh2 = 1;
                                break;
                            // Unknown names use header table 1 and filter table 2. Further down
                            // they get no heading mapping and no filter table.
                            default:
                                dt = ds.Tables[0];
                                dtHeader = ds.Tables[1];
                                dtFilter = ds.Tables[2];
                                break;
                        }
                        // Taken from table 1 for every report name, including the daybook variants
                        // whose header comes from table 4.
                        dtSummary = ds.Tables[1];
                        int count = dt.Columns.Count;
                        objColumnList = new List<Columns> { };
                        string ColumnChangeDataType = "decimal,int32,int64,float";

                        var fileInfo = new FileInfo(filepath);
                        fileInfo.Directory.Create();
                        PdfDocument objPdf = null;
                        objPdf = new PdfDocument(new PdfWriter(filepath));
                        objPdf.SetCloseWriter(true);
                        objPdf.SetCloseReader(true);
                        objPdf.SetFlushUnusedObjects(true);
                        doc = new Document(objPdf, PageSize.A3.Rotate());
                        if (!pdfInLandcape)
                            doc = new Document(objPdf);

                        AddPlazaDetails(doc, dtHeader);

                        for (int i = 0; i < count; i++)
                        {
                            objColumnList.Add(new Columns
                            {
                                ColumnName = dt.Columns[i].ColumnName,
                                RightTextAlign = (ColumnChangeDataType.Contains(dt.Columns[i].DataType.Name.ToLower()) ? true : false)
                            });
                        }



                        // The mapping decides which columns print: any column without an entry
                        // gets the "exclude_from_pdf" marker, which activeColCount filters out.
                        // For unknown report names, ModifyColumnName is left as the Columns type
                        // initializes it.
                        switch (reportName.ToLower())
                        {
                            case "daybook":
                            case "daybookuserwise":

                                foreach (Columns column in objColumnList)
                                {
                                    // Example: FloatAmountReturn is headed "Net Shortage",
                                    // ValidateAmount "Audit Amount", and any column not named here
                                    // is excluded.
                                    column.ModifyColumnName =
                                        column.ColumnName == "Operationday" ? "Operation Day" :
                                        column.ColumnName == "UserID" ? "User" :
                                        column.ColumnName == "ShiftsType" ? "Shift" :
                                        column.ColumnName == "CashupDateTime" ? "Cashup DateTime" :
                                        column.ColumnName == "ShiftOrigin" ? "Shift Origin" :
                                        column.ColumnName == "SystemAmount" ? "System Registered Amount" :
                                        column.ColumnName == "ValidateAmount" ? "Audit Amount" :
                                        column.ColumnName == "Fareamount" ? "Amount" :
                                        column.ColumnName == "LaneWimAmount" ? "Lane Wim Paid Amount" :
                                        column.ColumnName == "SWIMCollectedAmount" ? "SWB Collect + FloatAssign Amount" :
                                        column.ColumnName == "SWIMRefundAmount" ? "SWB Refund Amount" :
                                        column.ColumnName == "FTagPenaltyAmt" ? "Non Fastag Penalty Amount" :
                                        column.ColumnName == "DeclareAmount" ? "Total Declare Amount" :
                                        column.ColumnName == "SystemDraftAmount" ? "Remittance Amount" :
                                        column.ColumnName == "BleedOffAmount" ? "Bleed off Amount" :
                                        column.ColumnName == "Shortage" ? "Audit Shortage" :
                                        column.ColumnName == "Excess" ? "Audit Excess" :
                                        column.ColumnName == "WimShortage" ? "Wim Shortage" :
                                        column.ColumnName == "WimExcess" ? "Wim Excess" :
                                        column.ColumnName == "FloatAmountReturn" ? "Net Shortage" :
                                        column.ColumnName == "FloatAmountReecived" ? "Net Excess" : "exclude_from_pdf";
                                }
                                // The parameter table is added only when the filter table has a
                                // row. A missing column such as DirectionName throws and ends in
                                // "error".
                                if (dtFilter.Rows.Count > 0)
                                {
                                    string Fromdatepar = dtFilter.Rows[0]["Fromdatepar"].ToString();
                                    string Shiftpar = dtFilter.Rows[0]["Shiftpar"].ToString();
                                    string ToDatepar = dtFilter.Rows[0]["ToDatepar"].ToString();
                                    string TUserIDpar = dtFilter.Rows[0]["TUserIDpar"].ToString();
                                    string ReportTypepar = dtFilter.Rows[0]["ReportTypepar"].ToString();
                                    string Generatedatetime = dtFilter.Rows[0]["Generatedatetime"].ToString();
                                    string LaneDirection = dtFilter.Rows[0]["DirectionName"].ToString();
                                    // A blank label and value pair follows Lane Direction, giving
                                    // eight pairs in all.
                                    string Empty = "";

                                    //parameter table
                                    var tableparameter = (new Table(UnitValue.CreatePercentArray(8))).UseAllAvailableWidth();
                                    tableparameter.SetMarginTop(15);
                                    tableparameter.SetMarginBottom(15);
                                    AddHeader2Column(tableparameter, "Daybook Report");
                                    AddCell2Column(tableparameter, "From Date", Fromdatepar, true);
                                    AddCell2Column(tableparameter, "Shift", Shiftpar, false);
                                    AddCell2Column(tableparameter, "To Date", ToDatepar, true);
                                    AddCell2Column(tableparameter, "User", TUserIDpar, false);
                                    AddCell2Column(tableparameter, "Operation Type", ReportTypepar, true);
                                    AddCell2Column(tableparameter, "Print Date & Time", Generatedatetime, false);
                                    AddCell2Column(tableparameter, "Lane Direction", LaneDirection, true);
                                    AddCell2Column(tableparameter, "", Empty, false);
                                    doc.Add(tableparameter);
                                }
                                break;
                            case "hourlytraffic":
                                foreach (Columns column in objColumnList)
                                {
                                    // The hourly mapping keeps most names and spaces out the axle
                                    // classes; for example, MAV4AxAr becomes "MAV 4 Ax Ar".
                                    column.ModifyColumnName =
                                        column.ColumnName == "Hour" ? "Hour" :
                                        column.ColumnName == "CAR" ? "CAR" :
                                        column.ColumnName == "LCV" ? "LCV" :
                                        column.ColumnName == "Bus" ? "Bus" :
                                        column.ColumnName == "LCVComm" ? "LCV Comm" :
                                        column.ColumnName == "Truck" ? "Truck" :
                                        column.ColumnName == "BUS3Ax" ? "BUS 3 Ax" :
                                        column.ColumnName == "MAV3Ax" ? "MAV 3 Ax" :
                                        column.ColumnName == "MAV4Ax" ? "MAV 4 Ax" :
                                        column.ColumnName == "MAV4AxAr" ? "MAV 4 Ax Ar" :
                                        column.ColumnName == "MAV5Ax" ? "MAV 5 Ax" :
                                        column.ColumnName == "MAV5AxAr" ? "MAV 5 Ax Ar" :
                                        column.ColumnName == "MAV6Ax" ? "MAV 6 Ax" :
                                        column.ColumnName == "OSV" ? "OSV" :
                                        column.ColumnName == "Auto" ? "Auto" :
                                        column.ColumnName == "TRACTOR" ? "TRACTOR" :
                                        column.ColumnName == "ComTractor" ? "Com Tractor" :
                                        column.ColumnName == "Total" ? "Total" : "exclude_from_pdf";
                                }
                                AddFilterTable_Auto(doc, dtFilter, "Hourly Traffic Report");
                                break;
                            case "hourlytraffic_nh2":
                                foreach (Columns column in objColumnList)
                                {
                                    // Same columns as hourlytraffic, but with different headings
                                    // for LCVComm, Auto and ComTractor. MAV6AxAr is printed here,
                                    // while the plain hourly case excludes it.
                                    column.ModifyColumnName =
                                        column.ColumnName == "Hour" ? "Hour" :
                                        column.ColumnName == "CAR" ? "CAR" :
                                        column.ColumnName == "LCV" ? "LCV" :
                                        column.ColumnName == "Bus" ? "Bus" :
                                        column.ColumnName == "LCVComm" ? "MiniBus" :
                                        column.ColumnName == "Truck" ? "Truck" :
                                        column.ColumnName == "BUS3Ax" ? "BUS 3 Ax" :
                                        column.ColumnName == "MAV3Ax" ? "MAV 3 Ax" :
                                        column.ColumnName == "MAV4Ax" ? "MAV 4 Ax" :
                                        column.ColumnName == "MAV4AxAr" ? "MAV 4 Ax Ar" :
                                        column.ColumnName == "MAV5Ax" ? "MAV 5 Ax" :
                                        column.ColumnName == "MAV5AxAr" ? "MAV 5 Ax Ar" :
                                        column.ColumnName == "MAV6Ax" ? "MAV 6 Ax" :
                                        column.ColumnName == "MAV6AxAr" ? "MAV 6 Ax Ar" :
                                        column.ColumnName == "OSV" ? "OSV" :
                                        column.ColumnName == "Auto" ? "3 Wheeler" :
                                        column.ColumnName == "TRACTOR" ? "TRACTOR" :
                                        column.ColumnName == "ComTractor" ? "TractorWT" :
                                        column.ColumnName == "Total" ? "Total" : "exclude_from_pdf";
                                }
                                AddFilterTable_Auto(doc, dtFilter, "Hourly Traffic Report");
                                break;
                        }


                        var countRows = dt.Rows.Count;

                        if (countRows > 0)
                        {
                            // Passed unchanged to every worker; columns carrying the exclusion
                            // marker are not counted.
                            activeColCount = objColumnList.Where(x => x.ModifyColumnName != "exclude_from_pdf").Count();

                            // The threshold is 1500 here: 1600 rows give eight chunks of 200,
                            // while 1500 rows stay in one chunk.
                            int Threads = countRows > 1500 ? 8 : 1;
                            int remainder = countRows / Threads;
                            int rowCountRemain = remainder + (countRows % Threads);
                            List<ThreadList> objThread = new List<ThreadList> { };
                            List<Task> tasks = new List<Task> { };
                            for (int i = 0; i < Threads; i++)
                            {
                                // Unlike the lanewise path, every worker receives the same
                                // objColumnList instance and no serial-number start.
                                DataTable dd = dt.Rows.Cast<DataRow>().Skip(i * remainder).Take((i + 1 == Threads) ? rowCountRemain : remainder).CopyToDataTable<DataRow>();
                                ThreadList objThreadList = new ThreadList();
                                objThreadList.Order = i + 1;
                                // dd and objThreadList are declared per iteration, so each lambda
                                // captures its own rows and file order.
                                tasks.Add(Task.Run(() => WriteNewGroupPdf(objThreadList, dd, doc, objColumnList, tempFolder + objThreadList.Order.ToString() + ".pdf", groupBy, activeColCount, reportName)));
                                objThread.Add(objThreadList);
                            }

                            var t = Task.WhenAll(tasks);
                            // Blocks until all chunks are written; a task failure comes out of
                            // Wait as an AggregateException and ends in "error".
                            t.Wait(); // Wait for the task to complete.



                        } // if(countRows>0)
                        else
                        {
                            var table = new Table(UnitValue.CreatePercentArray(1), true);
                            table.AddCell(new Cell()
                                            .SetFontSize(15)
                                            .SetFontColor(ColorConstants.RED)
                                            .SetHeight(50)
                                            .SetTextAlignment(TextAlignment.CENTER)
                                            .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                            .Add(new Paragraph("No record found"))
                                            );
                            table.AddCell(new Cell()
                                            .Add(new Paragraph(""))
                                            );
                            doc.Add(table);
                            // In this branch the header document is closed before merging, leaving
                            // only 1.pdf in the temp folder.
                            doc.Close();
                        }
                        // Called in both branches with the temp folder and the final file path.
                        MergePdf(tempFolder, filepathmainpdf);
                        pdfFileName = reportName + ".pdf";
                        logMessage += System.DateTime.Now.ToString("HH:mm:ss") + "\tpdf created";
                        if (objPdf != null && !objPdf.IsClosed())
                        {
                            objPdf.Close();
                        }

                    }  // if (ds.Tables.Count > 2)
                }  // if (ds != null)
            }
            catch (Exception e)
            {
                logMessage += e.Message;
                pdfFileName = "error";
            }
            finally
            {
                System.Runtime.GCSettings.LargeObjectHeapCompactionMode
                   = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                // The log entry name is fixed as "Daybook Report Pdf", whatever reportName is.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Other, "Daybook Report Pdf", "", logMessage, 1);
            }

            // Empty when ds is null or has two or fewer tables, "error" after an exception,
            // otherwise reportName + ".pdf".
            return pdfFileName;
        }
    }
}
