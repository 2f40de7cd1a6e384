/*
 * Builds the PDF pieces of the reporting controller with iText: a company/plaza banner, a
 * filter-parameter summary table, data and header cells, and image cells loaded from URLs or local
 * files. Column names and values from a DataTable are mapped to display labels and values before
 * they are written into cells. Cell styling depends on the class-level ReportName, and image
 * handling shares the class-level httpConn flag across calls. Separate per-page PDFs in a folder
 * are merged into one file through Combine, which reads every page of each input in order into a
 * single in-memory document.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using Microsoft.AspNetCore.Mvc;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Kernel.Utils;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Layout.Borders;
using System.Net;
using iText.Kernel.Colors;
using iText.IO.Image;
using System.Collections;
using Microsoft.Extensions.Primitives;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {


        /// <summary>
        /// Expects every *.pdf in source to be named with an integer, because the name is parsed
        /// for numeric ordering (1, 2, 10 rather than 1, 10, 2), and a non-numeric name makes
        /// Int32.Parse throw. Each file is read into memory before it is deleted. The merged bytes
        /// are written to the target, and only then is the source folder removed.
        /// </summary>
        public static void MergePdf(string source, string tartgetFile)
        {
            DirectoryInfo d = new DirectoryInfo(source);
            List<byte[]> bytes = new List<byte[]>();
            // OrderBy is deferred, so the directory listing is sorted when the foreach below first
            // enumerates it.
            var files = d.GetFiles("*.pdf").OrderBy(x => (Int32.Parse(Path.GetFileNameWithoutExtension(x.Name))));
            foreach (var file in files)
            {
                bytes.Add(System.IO.File.ReadAllBytes(file.FullName));

                System.IO.File.Delete(file.FullName);
            }

            System.IO.File.WriteAllBytes(tartgetFile, Pdf.Combine(bytes));

            System.IO.Directory.Delete(source, recursive: true);
        }



        /// <summary>
        /// Adds nothing when the header table has no rows. Only row 0 supplies company name, plaza
        /// description, address and logo path.
        /// </summary>
        private void AddPlazaDetails(Document doc, DataTable dtHeader)
        {
            if (dtHeader.Rows.Count > 0)
            {
                string headerName = dtHeader.Rows[0]["COMPANYNAME"].ToString();
                string plazaName = dtHeader.Rows[0]["DESCRIPTION"].ToString();
                string add = dtHeader.Rows[0]["ADDRESS"].ToString();

                //Logo
                string imgPath = Environment.CurrentDirectory + "/wwwroot" + dtHeader.Rows[0]["CompayLogoPath"].ToString();
                // Built from the same logo column as imgPath, so the same image is placed in both
                // the left and right logo cells.
                string imgPathLogo = Environment.CurrentDirectory + "/wwwroot" + dtHeader.Rows[0]["CompayLogoPath"].ToString();

                Image logo = null;
                Image logo1 = null;

                if (System.IO.File.Exists(imgPath))
                    logo = new Image(iText.IO.Image.ImageDataFactory.Create(imgPath));

                if (System.IO.File.Exists(imgPathLogo))
                    logo1 = new Image(iText.IO.Image.ImageDataFactory.Create(imgPathLogo));

                // Seven equal columns: first row is logo (1) + company name (5) + logo (1) = 7.
                // Because both logo cells span 3 rows, rows two and three only have the middle 5
                // columns free for plaza name and address.
                Table _table = new Table(iText.Layout.Properties.UnitValue.CreatePercentArray(7)).UseAllAvailableWidth();

                //Logo
                Cell cell = new Cell(3, 1);
                // The inner borders are removed on the logo, name, plaza and address cells so the
                // banner reads as one outer box.
                cell.SetBorderRight(Border.NO_BORDER);

                if (logo != null)
                    cell.Add(logo.SetAutoScale(true)).SetVerticalAlignment(VerticalAlignment.MIDDLE);

                _table.AddCell(cell);

                //Header
                cell = new Cell(1, 5)
                    .Add(new Paragraph(headerName)
                    .SetFontSize(15)
                    .SetTextAlignment(TextAlignment.CENTER));
                cell.SetBorderRight(Border.NO_BORDER);
                cell.SetBorderLeft(Border.NO_BORDER);
                cell.SetBorderBottom(Border.NO_BORDER);
                _table.AddCell(cell);

                //Logo
                cell = new Cell(3, 1);
                cell.SetBorderLeft(Border.NO_BORDER);
                if (logo1 != null)
                    cell.Add(logo1.SetAutoScale(true)).SetVerticalAlignment(VerticalAlignment.MIDDLE);

                _table.AddCell(cell);

                //Plaza Name
                cell = new Cell(1, 5).Add(new Paragraph(plazaName).SetTextAlignment(TextAlignment.CENTER));
                cell.SetBorder(Border.NO_BORDER);
                _table.AddCell(cell);

                //Address
                cell = new Cell(1, 5)
                    .Add(new Paragraph(add)
                    .SetTextAlignment(TextAlignment.CENTER));
                cell.SetBorderRight(Border.NO_BORDER);
                cell.SetBorderLeft(Border.NO_BORDER);
                cell.SetBorderTop(Border.NO_BORDER);
                _table.AddCell(cell);

                doc.Add(_table);
            }

        }

        /// <summary>
        /// Writes one key/value pair as a 1-column key cell plus a 3-column value cell, so each
        /// pair fills 4 table columns. A ": " separator is added only when the key is non-empty.
        /// </summary>
        private void AddCell2Column(Table table, string key, string value, bool isLeftColumn = true)
        {
            Cell cell = new Cell(1, 1).Add(new Paragraph(key));
            cell.SetFontSize(10);
            cell.SetBorderRight(Border.NO_BORDER);
            table.AddCell(cell);
            Cell cell1 = new Cell();
            if (key != "")
                cell1 = new Cell(1, 3).Add(new Paragraph(":" + "\t" + value));
            else
                cell1 = new Cell(1, 3).Add(new Paragraph("\t" + value));
            cell1.SetFontSize(10);
            // A left-column pair drops both side borders of the value cell; a right-column pair
            // keeps the right border to close the row's outer edge.
            if (isLeftColumn)
            {
                cell1.SetBorderLeft(Border.NO_BORDER);
                cell1.SetBorderRight(Border.NO_BORDER);
            }
            else
            {
                cell1.SetBorderLeft(Border.NO_BORDER);
            }
            table.AddCell(cell1);
        }


        /// <summary>
        /// Reads only row 0 of dtData, so the table needs at least one row or Rows[0] throws. Each
        /// column becomes a pair of a 1-column name cell and a 2-column value cell, so a row of
        /// pairs takes 3 columns per pair.
        /// </summary>
        private void AddFilterTable_Auto(Document doc, DataTable dtData, string reportName)
        {
            // Fewer than 9 parameters gives 2 pairs per row (6 columns); 9 or more gives 3 pairs
            // per row (9 columns).
            int leftColumn = (dtData.Columns.Count < 9) ? 2 : 3;
            int cellSpan = (leftColumn == 2) ? 6 : 9;  //For two column = 6 and For three column = 9
            Table tableParameter = new Table(UnitValue.CreatePercentArray(cellSpan)).UseAllAvailableWidth();
            tableParameter.SetMarginTop(15);
            tableParameter.SetMarginBottom(15);
            //header
            Cell cell = new Cell(1, cellSpan).Add(new Paragraph(reportName).SetFontSize(14).SetTextAlignment(TextAlignment.CENTER));
            // Light grey title band, converted from RGB to CMYK.
            cell.SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new DeviceRgb(223, 225, 230)));
            tableParameter.AddCell(cell);

            // Position of the next pair within its row, counting from 1.
            int cntCell = 1;
            int colCnttTotal = dtData.Columns.Count;
            string dispColName = "";
            string dispColValue = "";

            //Column value

            for (int colCount = 0; colCount < colCnttTotal; colCount++)
            {
                dispColName = GetColumnName(dtData.Columns[colCount].ColumnName, reportName);
                dispColValue = GetColumnValue(dtData.Rows[0][colCount].ToString(), dispColName);

                Cell cell1 = new Cell(1, 1).Add(new Paragraph(dispColName)).SetFontSize(10);
                Cell cell2 = new Cell(1, 2).Add(new Paragraph(dispColValue)).SetFontSize(10);
                cell1.SetBorderRight(Border.NO_BORDER);

                // The last pair of a row keeps its right border and resets the counter; earlier
                // pairs lose both inner borders. With 2 pairs per row: pair 1 sees cntCell 1, so
                // it is inner and the counter becomes 2; pair 2 sees 2, so it closes the row and
                // the counter resets to 1.
                if (leftColumn == cntCell)
                {
                    cell2.SetBorderLeft(Border.NO_BORDER);
                    cntCell = 1;
                }
                else
                {
                    cell2.SetBorderLeft(Border.NO_BORDER);
                    cell2.SetBorderRight(Border.NO_BORDER);
                    cntCell = cntCell + 1;
                }
                tableParameter.AddCell(cell1);
                tableParameter.AddCell(cell2);
            }

            //For Fill borders correctly in pdf
            int remainder = leftColumn - colCnttTotal % leftColumn;
            if (remainder != leftColumn)
            {
                tableParameter.AddCell(new Cell(1, remainder * 3).Add(new Paragraph("")));
            }
            doc.Add(tableParameter);
        }


        /// <summary>
        /// Matches the lower-cased column name against known parameter names and returns a display
        /// label. Unknown names are returned unchanged, keeping their original casing.
        /// </summary>
        private string GetColumnName(string input, string reportName)
        {
            switch (input.ToLower())
            {
                case "fromdate":
                case "fdate":
                case "fromdatepar":
                    return "From Date";

                case "tdate":
                case "todate":
                case "todatepar":
                    return "To Date";

                case "userid":
                    return "User";

                case "useridpar":
                    return "User ID";

                case "generatedatetime":
                    return "Print Date & Time";

                case "plazaname":
                    return "Plaza";

                case "directionid":
                    return "Direction";

                case "direction":
                case "lanedirectiontxt":
                case "lanedirection":
                case "directionname":
                    return "Lane Direction";

                case "tcclasstext": return "TC Class";

                case "laneno":
                case "lanenumber":
                    return "Lane";

                case "validate": return "Validate";
                case "validatepar":
                case "operationvalue":
                    return "Operation Type";

                case "cardid":
                    return "Tag Id";

                case "plateno":
                    return "Vehicle Number";

                case "paidstatus":
                    return "Status";

                case "exemptiontypetext":
                    return "Exemption Type";

                case "laneid":
                    // The same laneid column is labelled "Location" only for the report whose
                    // lower-cased name equals this text.
                    if (reportName.ToLower().Equals("equipment downtime summary report"))
                        return "Location";
                    else
                        return "Lane ID";

                case "shiftpar":
                case "shiftvalue":
                    return "Shift";

                case "apptypetext":
                    return "Application Type";

                case "typeBreakdown":
                case "typeofbreakdown": return "Type of Breakdown";

                case "spareconsumption":
                case "spareconsumptiontxt": return "Spare Consumption";

                case "equipmentstatus": return "Equipment Status";

                case "itemname":
                case "equipmentnametxt": return "Equipment Name";

                case "incidenttypes": return "Incident Type";

                case "faultnumber": return "Fault Number";

                case "faultstatus": return "Fault Status";

                case "deployertext": return "Engineer Name";

                case "classtext": return "Class";

                case "rssi": return "From RSSI";

                case "torssi": return "TO RSSI";

                case "laneidpar":
                    // As with laneid, but compared against a differently written report name.
                    if (reportName.ToLower().Equals("euipdowntimesummaryreport"))
                        return "Location";
                    else
                        return "Lane ID";
                default: return input;
            }
        }

        /// <summary>
        /// colName is the display label from GetColumnName, so "faultnumber" arrives here as "fault
        /// number". A value of "0" means no filter and shows as "All", except for Fault Number,
        /// which keeps "0". Example: "0" under "Lane" returns ": All", and "5" returns ": 5".
        /// </summary>
        private string GetColumnValue(string input, string colName)
        {
            string outPutVal = string.Empty;
            string tmpVal = input.ToLower();


            if (tmpVal == "0")        //If Passed '0' Replace with as view label
            {
                if (colName.ToLower().Equals("fault number"))
                {
                    outPutVal = "0";
                }
                else
                {
                    outPutVal = "All";
                }



            }
            else
            {
                outPutVal = input;
            }

            return ": " + outPutVal;
        }

        /// <summary>
        /// The fontSize default of 7 is ignored for the wimoverloaddetail_nh2 report, which always
        /// uses size 5. For rssireport, text is always centered.
        /// </summary>
        public static void AddCellValue(Table table, string value, bool rightAlign = false, int fontSize = 7)
        {
            // Longest suffix is removed first so whole-number decimals collapse cleanly: "12.0000"
            // becomes "12". If ".00" were removed first, the same value would turn into "1200".
            value = value.Replace(".0000", "").Replace(".000", "").Replace(".00", "");
            // A plain "0" skips the report-specific branches and always gets the default font size
            // and requested alignment.
            if (value != "0")
            {
                if (ReportName.Equals("wimoverloaddetail_nh2"))
                {
                    Cell cell01 = new Cell().SetFontSize(5).Add(new Paragraph(value));
                    if (rightAlign)
                    {
                        cell01.SetTextAlignment(TextAlignment.RIGHT);
                    }
                    table.AddCell(cell01);
                }
                else if (ReportName.Equals("rssireport"))
                {
                    rightAlign = true;
                    Cell cell01 = new Cell().SetFontSize(fontSize).Add(new Paragraph(value));
                    if (rightAlign)
                    {
                        cell01.SetTextAlignment(TextAlignment.CENTER);
                    }
                    table.AddCell(cell01);
                }
                else
                {
                    Cell cell01 = new Cell().SetFontSize(fontSize).Add(new Paragraph(value));
                    if (rightAlign)
                    {
                        cell01.SetTextAlignment(TextAlignment.RIGHT);
                    }
                    table.AddCell(cell01);
                }
            }
            else
            {
                Cell cell01 = new Cell().SetFontSize(fontSize).Add(new Paragraph(value));
                if (rightAlign)
                {
                    cell01.SetTextAlignment(TextAlignment.RIGHT);
                }
                table.AddCell(cell01);
            }
        }

        /// <summary>
        /// Adds one cell per call: an image when one can be loaded, otherwise an empty cell, so the
        /// table's columns stay aligned.
        /// </summary>
        private static void AddImageCellValue(Table table, string value, bool rightAlign = false, int fontSize = 8)
        {
            string imgPath = string.Empty;
            imgPath = value;

            bool isImgPath = imgPath.Contains("http");
            if (isImgPath) { httpConn = true; }

            if (!httpConn && !isImgPath)
            {
                Cell cell = new Cell().Add(new Paragraph(""));
                table.AddCell(cell);
            }
            else
            {
                // Only values containing .png or .jpg are treated as images.
                if (value.Contains(".png") || value.Contains(".jpg"))
                {
                    imgPath = value;
                    string tmpImgPath = string.Empty;

                    if (imgPath.Contains("http") && httpConn)
                    {
                        try
                        {
                            HttpWebResponse response = null;
                            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imgPath);
                            // The response status is only used to decide whether to load the
                            // image. ImageDataFactory.Create then fetches the URL itself.
                            response = (HttpWebResponse)request.GetResponse();
                            if (response == null)
                            {
                                Cell cell = new Cell().Add(new Paragraph(""));
                            }
                            else if (response.StatusCode == HttpStatusCode.OK)
                            {
                                Image img = new Image(iText.IO.Image.ImageDataFactory.Create(imgPath));
                                // Fits the remote image within 100 by 100 points while keeping its
                                // aspect ratio.
                                img.ScaleToFit(100, 100);
                                Cell cell = new Cell().Add(img).SetVerticalAlignment(VerticalAlignment.MIDDLE).SetHorizontalAlignment(HorizontalAlignment.CENTER);
                                table.AddCell(cell);
                            }
                            else if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                Cell cell = new Cell().Add(new Paragraph(""));
                                table.AddCell(cell);
                            }
                            else
                            {
                                Cell cell = new Cell().Add(new Paragraph(""));
                                table.AddCell(cell);
                            }
                        }
                        catch (Exception)
                        {
                            Cell cell = new Cell().Add(new Paragraph(""));
                            table.AddCell(cell);
                        }
                    }
                    else
                    {
                        // Relative names are resolved under wwwroot/Temp in the current working
                        // directory.
                        imgPath = Environment.CurrentDirectory + "/wwwroot/Temp/" + imgPath;
                        httpConn = false;
                        if (System.IO.File.Exists(imgPath))
                        {
                            Image img = new Image(iText.IO.Image.ImageDataFactory.Create(imgPath));
                            Cell cell = new Cell().Add(img.SetAutoScale(true)).SetVerticalAlignment(VerticalAlignment.MIDDLE);
                            table.AddCell(cell);
                        }
                        else
                        {
                            Cell cell = new Cell().Add(new Paragraph(""));
                            table.AddCell(cell);
                        }
                    }
                }
                else if (value.Trim() == "" || value == null || value.Contains("http://"))
                {
                    Cell cell = new Cell().Add(new Paragraph(""));
                    table.AddCell(cell);
                }
            }
        }

        /// <summary>
        /// The 8-column span matches a row of two AddCell2Column pairs (1 + 3 columns each).
        /// </summary>
        private void AddHeader2Column(Table table, string content)
        {
            Cell headerCell = new Cell(1, 8).Add(new Paragraph(content).SetFontSize(14).SetTextAlignment(TextAlignment.CENTER));
            headerCell.SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new DeviceRgb(223, 225, 230)));
            table.AddCell(headerCell);
        }

        /// <summary>
        /// Header cells go into the table's header section, which iText repeats on each page the
        /// table spans. rssireport headers are also centered both horizontally and vertically.
        /// </summary>
        private void AddHeaderCellValue(Table table, string value, int fontSize = 7)
        {
            if (ReportName.Equals("rssireport"))
            {
                table.AddHeaderCell(new Cell().SetFontSize(fontSize).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235))).SetTextAlignment(TextAlignment.CENTER).SetVerticalAlignment(VerticalAlignment.MIDDLE).Add(new Paragraph(value)));
            }
            else
            {
                table.AddHeaderCell(new Cell().SetFontSize(fontSize).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235))).Add(new Paragraph(value)));
            }
        }

        /// <summary>
        /// Appends all pages of each input PDF, in enumeration order, into one new document held in
        /// memory and returns its bytes.
        /// </summary>
        public static byte[] Combine(IEnumerable<byte[]> pdfs)
        {
            PdfDocument outputPdfDocument = null;
            MemoryStream ms = null;
            PdfWriter writer = null;

            try
            {
                using (ms = new MemoryStream())
                {
                    using (writer = new PdfWriter(ms))
                    {
                        using (outputPdfDocument = new PdfDocument(writer))
                        {
                            // Closing the output document then also closes its writer, which
                            // finishes writing the PDF into ms.
                            outputPdfDocument.SetCloseWriter(true);
                            outputPdfDocument.SetCloseReader(true);
                            outputPdfDocument.SetFlushUnusedObjects(true);

                            PdfMerger merger = new PdfMerger(outputPdfDocument);

                            foreach (var pdf in pdfs)
                            {
                                using (MemoryStream pdfStream = new MemoryStream(pdf))
                                {
                                    using (PdfReader reader = new PdfReader(pdfStream))
                                    {
                                        using (PdfDocument pdfToMerge = new PdfDocument(reader))
                                        {
                                            // Pages are numbered from 1, so this copies the whole
                                            // input document.
                                            merger.Merge(pdfToMerge, 1, pdfToMerge.GetNumberOfPages());
                                        }
                                    }
                                }
                            }
                            // The output must be closed before ToArray so the stream holds the
                            // complete file. MemoryStream.ToArray still works after the stream is
                            // closed.
                            if (outputPdfDocument != null && !outputPdfDocument.IsClosed())
                            {
                                outputPdfDocument.Close();
                            }

                            return ms.ToArray();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (outputPdfDocument != null && !outputPdfDocument.IsClosed())
                {
                    outputPdfDocument.Close();
                }

                if (ms != null)
                {
                    ms.Dispose();
                }


                // Dispose   
                if (writer != null)
                {
                    writer.Dispose();
                }
                // release all allocated memory
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
            }
            // Reached only when an exception was caught above; it returns whatever bytes the
            // stream holds at that point.
            return ms.ToArray();
        }


    }
}
