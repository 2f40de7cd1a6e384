/*
 * Builds a downloadable HTML page of transaction details with pictures, zips it, and returns the
 * zip's path. downloadhtmlreport reads three tables, resets a per-session folder under
 * wwwroot/TransactionDetailReport and copies the site's Images files into it. It then writes one
 * page, fetches each transaction's pictures through DownloadImage and calls ZipFiledownload. Both
 * methods build the folder path from the session id and today's date, so they must compute the
 * same values. CreateDirectory and DownloadImage swallow their own failures.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using DataTable = System.Data.DataTable;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class ReportViewerController : Controller
    {
        /// <summary>
        /// Holds date values as plain strings. Setting a property stores the text as given, with no
        /// parsing or checking.
        /// </summary>
        public class DateParameter
        {
            public string CurrentdateStart { get; set; }
            public string CurrentdateEnd { get; set; }
            public string previousWeekStart { get; set; }
            public string previousWeekEnd { get; set; }

            public string firstDayOfLastYearWeek { get; set; }

            public string LastDayOfLastYearWeek { get; set; }
            public string date_given { get; set; }
        }

        #region downloadhtml report
        /// <summary>
        /// Returns a path relative to wwwroot when table 0 has rows. Returns an empty string when
        /// table 0 has no rows or when any step throws before the path is set; such errors are
        /// logged, not rethrown.
        /// </summary>
        public string downloadhtmlreport(DataSet dataSet)
        {
            // The separator follows the host OS. Some paths below also contain a literal "/",
            // which .NET accepts on Windows as well.
            string strfileseperator = RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "/" : "\\";
            string downloadpath = string.Empty;
            try
            {
                // The DataSet must hold at least three tables: 0 holds the transactions, 1 a row
                // whose items 3, 5 and 14 form the heading, and 2 a row whose items 0 to 12 are
                // the filter values. A missing table or row throws, lands in the catch and yields
                // an empty string.
                DataTable dt = dataSet.Tables[0];
               
                DataTable dt1 = dataSet.Tables[1];
                DataTable dt2 = dataSet.Tables[2];               

                string datadirectory = System.Environment.CurrentDirectory + $"/wwwroot" + strfileseperator + "TransactionDetailReport" + strfileseperator + HttpContext.Session.Id;
                // Logs the working directory because every folder below is rooted at it.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "CurrentDirectory = " + System.Environment.CurrentDirectory + ".", HttpContext.Session.GetString("UserInfo"),"",1);
                DirectoryInfo dir = new DirectoryInfo(datadirectory);
                // Each call first deletes the session's whole folder, including earlier pages,
                // pictures and zips. This matters because ZipFile.CreateFromDirectory throws when
                // the target zip already exists, which a second run on the same day would
                // otherwise hit. The ReadOnly flag is cleared on the top folder before the
                // recursive delete.
                if (dir.Exists)
                {
                    dir.Attributes = dir.Attributes & ~FileAttributes.ReadOnly;
                    dir.Delete(true);
                }

                // The page and its pictures go into a subfolder named by today's date in
                // yyyy-MM-dd form, which is the folder ZipFiledownload later packs.
                string path = System.Environment.CurrentDirectory + $"/wwwroot" + strfileseperator + "TransactionDetailReport" + strfileseperator + HttpContext.Session.Id + strfileseperator + DateTime.Now.ToString("yyyy-MM-dd");
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Going to Create folder TransactionDetailReport on " + path + " path.", HttpContext.Session.GetString("UserInfo"), "", 1);
                if (!Directory.Exists(path))
                {
                    CreateDirectory(path);
                }
                // hh is the 12-hour hour with no AM/PM marker, so a page made at 14:05:09 gets a
                // name ending in 02_05_09.html.
                string globalfilename = path + strfileseperator + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".html";

                FileStream htmlstreamWriter = null;
                // The page file is created empty here and closed at once. The full text is
                // appended to it in a single write near the end of the method.
                using (htmlstreamWriter = System.IO.File.Create(globalfilename))
                {
                }

                // Create Images sub folder from our application's Image directory.

                string imgPath = System.Environment.CurrentDirectory + "/wwwroot/Images/";

                // The path ends in "Images/" so picture names can be appended directly. It must
                // match the "Images/" prefix used by the page's src and CreateWindow arguments,
                // since those are relative to the page's own folder.
                string destinationPath = System.Environment.CurrentDirectory + $"/wwwroot" + strfileseperator + "TransactionDetailReport" + strfileseperator + HttpContext.Session.Id + strfileseperator + DateTime.Now.ToString("yyyy-MM-dd") + strfileseperator + "Images/";
                if (!Directory.Exists(destinationPath))
                {                 
                    CreateDirectory(destinationPath);                  
                }
                foreach (string dirPath in Directory.GetFiles(imgPath, "*.*",SearchOption.AllDirectories))
                {                    
                    System.IO.File.Copy(dirPath, dirPath.Replace(imgPath, destinationPath), true);                   
                }

                string filetext;
                    // The whole text passes through string.Format with no arguments, so each
                    // doubled brace in the CSS comes out as a single brace. The transaction count
                    // is inserted as the column count of the slides rule.
                    filetext = string.Format(@"<HTML><HEAD>
        <style>
        #myBar {{
  
        background-color: dodgerblue;
        border-radius: 50%;
        padding-left: 0px;
        color: white;
        }}
        body {{
            font-family:calibri; font-size:13pt; color: darkslategrey; margin-left:0px;
            }}
            INPUT
            {{
            font-family:calibri; font-size:10pt; color: darkslategrey;
            }}
            TABLE
            {{
            font-family:calibri, arial; font-size:10pt; color: darkslategrey; margin-top:0px; margin-left:0px; margin-bottom:0px;
            align:center;
            }}
            SELECT {{
            font-family:calibri, arial; font-size:10pt; color: darkslategrey;
            }}
        @import url('https://fonts.googleapis.com/css?family=Roboto:400,700');
        #expandBtn {{
            margin: 50px 0px;
        }}


        *::after,
        *::before {{
        /* prettier-ignore */
        box-sizing:border-box;
        }}

        .slider {{
        /* prettier-ignore */
        max-width: 80%;
            width:100%;
        overflow: hidden;
        margin: 0 auto;
        }}

        .slides {{
        /* prettier-ignore */
            display: grid;
        grid-template-columns: repeat(" + dt.Rows.Count.ToString() + "; </style>  </HEAD><BODY>");
                // Write Header Columns
                {
                    // The heading lines come from items 14, 3 and 5 of table 1's first row, each
                    // centred in its own row. A DBNull item prints as an empty string.
                    filetext += string.Format(@"<Table Border = 0 class = 'yui' Width = 100%><TR><TH Align = Center>" + dt1.Rows[0].ItemArray[14]?.ToString() + "</TH></TR>" +
                                                                                             "<TR><TH Align = Center> " + dt1.Rows[0].ItemArray[3]?.ToString() + " </TH></TR>" +
                    "<TR><TH Align = Center>" + dt1.Rows[0].ItemArray[5]?.ToString() + "</TH></TR>");

                    filetext += string.Format(@"</Table><HR width = '100%' size = 1 noShade color = #00FFFF><BR>");

                    // The filter block prints items 0 to 12 of table 2's first row in fixed order
                    // beside their labels. It ends with the number of rows in table 0 as the
                    // transaction total.
                    filetext += String.Format(@"<Table Border = 1 class = 'yui' Width = 100%><TR><TH Align = left>From Date</TH><TH Align = left >" + dt2.Rows[0].ItemArray[0]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>To Date</TH><TH Align = left>" + dt2.Rows[0].ItemArray[1]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Generate Date & Time</TH><TH Align = left>" + dt2.Rows[0].ItemArray[2]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Type of Images</TH><TH Align = left>" + dt2.Rows[0].ItemArray[3]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Vehicle Number</TH><TH Align = left>" + dt2.Rows[0].ItemArray[4]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Tag ID</TH><TH Align = left>" + dt2.Rows[0].ItemArray[5]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Shift</TH><TH Align = left>" + dt2.Rows[0].ItemArray[6]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Lane No</TH><TH Align = left>" + dt2.Rows[0].ItemArray[7]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Journey Type</TH><TH Align = left>" + dt2.Rows[0].ItemArray[8]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Class</TH><TH Align = left>" + dt2.Rows[0].ItemArray[9]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Lane Direction</TH><TH Align = left>" + dt2.Rows[0].ItemArray[10]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Transaction No</TH><TH Align = left>" + dt2.Rows[0].ItemArray[11]?.ToString() + "</TH></TR>" +
                                  "<TH Align = left>Descripancy</TH><TH Align = left>" + dt2.Rows[0].ItemArray[12]?.ToString() + "</TH></TR>" +                                
                                  "<TH Align = left>Total Transactions</TH><TH Align = left>" + dt.Rows.Count.ToString() + "</TH></TR>");


                    // This legend lays the field names out in a four-column grid. The
                    // per-transaction tables below list the same twelve fields one per line.
                    filetext += string.Format(@"</Table><HR width = '100%' size = 1 noShade color = #00FFFF>" +
                                      "<Table Border = 1 class = 'yui' Width = 100%><TR><TH Align = left>Trxn Number</TH><TH Align = left >Trxn Date Time</TH><TH Align = left>Tag Class</TH><TH Align = left>Veh No</TH></TR> "
                                      + "<TR><b><TH Align = left>AVC Trxn Number</TH><TH Align = left>Lane No</TH><TH Align = left>TC class</TH><TH Align = left>Tag ID</TH></b></TR>" +
                                     "<TR><TH Align = left>FasTag Trxn Number</TH><TH Align = left>AVC Class</TH><TH Align = left>User ID</TH><TH Align = left>Mapper Class</TH></TR>" +
                                     "</TR>");
                }
                // Write Data Rows
                {
                    // Only the first twelve items of each row are printed as text. Items 12, 13
                    // and 14 hold the picture sources that DownloadImage reads further down.
                    int columns = 12;

                    int rowCount = 1;

                    // Item 3 of the filter row chooses which pictures appear. The tests below are
                    // case-sensitive substring checks, so one value can switch on more than one
                    // block.
                    string strTypeOfImages = dt2.Rows[0].ItemArray[3].ToString();

                    for (int hr = 0; hr < dt.Rows.Count; hr++)
                    {
                        // rowCount starts at 1 and rises once per transaction, so a <TR> opens
                        // before the 1st, 3rd, 5th and later odd transactions. This puts two
                        // transactions in each row, each adding a details cell and a pictures
                        // cell. With five transactions, rows open at hr 0, 2 and 4.
                        if (rowCount % 2 != 0)
                        {
                            filetext += "<TR>";
                        }
                        rowCount++;
                        filetext += "<TD><Table Border = 1 class = 'yui' width=100%>";

                        // Each index from 0 to 11 gets its own label, in the procedure's column
                        // order, so reordering those columns means changing this chain too. Index
                        // 11 is handled by the final else.
                        for (int dc = 0; dc < columns; dc++)
                        {
                            if (dc == 0)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Trxn Number</TH><TD>" +
                                    dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 1)
                            {
                                filetext = filetext + "<TR><TH Align = Left>AVC Trxn Number</TH><TD>" +
                                   dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 2)
                            {
                                filetext = filetext + "<TR><TH Align = Left>FasTag Trxn Number</TH><TD>" +
                                   dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 3)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Trxn Date Time</TH><TD>" +
                                   dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 4)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Lane No</TH><TD>" +
                        dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 5)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Tag Class</TH><TD>" +
                     dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 6)
                            {
                                filetext = filetext + "<TR><TH Align = Left>TC Class</TH><TD>" +
                     dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 7)
                            {
                                filetext = filetext + "<TR><TH Align = Left>AVC Class</TH><TD>" +
                     dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 8)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Vehicle Number</TH><TD>" +
                     dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 9)
                            {
                                filetext = filetext + "<TR><TH Align = Left>User ID</TH><TD>" +
                     dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD></TR>";
                            }
                            else if (dc == 10)
                            {
                                filetext = filetext + "<TR><TH Align = Left>Tag ID</TH><TD>" +
                      dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD>";
                            }
                            else
                            {
                                filetext = filetext + "<TR><TH Align = Left>Mapper Class</TH><TD>" +
                      dt.Rows[hr].ItemArray[dc]?.ToString() + "</TD>";
                            }
                        }
                        filetext += "</TR></TABLE>";


                        // The second cell holds the picture slider. Each picture inside it points
                        // at a file under Images/ named from the row's own ids.
                        filetext += "<TD><Table Border = 1 Width = 100% height=300px><TR><TD>";
                        filetext += @"<div class='slider'>";
                        filetext += @"<div class='slides'>";


                        // LPIC shows one picture named from item 0 with an F.jpg suffix. Its link
                        // calls the script function CreateWindow with that path, 1080, 480, kind
                        // number 1 and item 8 of the row.
                        if (strTypeOfImages.Contains("LPIC"))
                        {
                            string divimageix = "#slide-" + dt.Rows[hr].ItemArray[0]?.ToString();
                            string slideix = @"slide-" + dt.Rows[hr].ItemArray[0]?.ToString();
                            string direction = dt.Rows[hr].ItemArray[8]?.ToString();
                            filetext = filetext + "<a href='" + divimageix + "'></a>";
                            filetext = filetext + "<div id ='" + slideix + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                            @"Images/" +
                                                           dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg" +
                                                           @"', '1080', '480', 1, " + "'" + direction + "'" + @")""'" +
                            @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" + dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg'>";


                            // If the file is absent, onerror swaps in Images/no-image.png, which
                            // is what a failed download below leads to.
                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";

                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";
                        }

                        // ICS shows the picture named from item 1 with an R.jpg suffix and passes
                        // kind number 2.
                        if (strTypeOfImages.Contains("ICS"))
                        {
                            string divimages = "#slide-" + dt.Rows[hr].ItemArray[1]?.ToString();
                            string slideics = @"slide-" + dt.Rows[hr].ItemArray[1]?.ToString();
                            string direction = dt.Rows[hr].ItemArray[8]?.ToString();
                            filetext = filetext + "<a href='" + divimages + "'></a>";
                            filetext = filetext + "<div id ='" + slideics + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                       @"Images/" + dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg" +
                                                       @"', '1080', '480', 2, " + "'" + direction + "'" + @")""'" +
                             @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" +
                                          dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg'>";

                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";

                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";
                        }

                        // Profiler shows the picture named from item 2 with a .bmp suffix and
                        // passes kind number 3.
                        if (strTypeOfImages.Contains("Profiler"))
                        {
                            string divimagep = "#slide-" + dt.Rows[hr].ItemArray[2]?.ToString();
                            string slidepro = @"slide-" + dt.Rows[hr].ItemArray[2]?.ToString();
                            string direction = dt.Rows[hr].ItemArray[8]?.ToString();
                            filetext = filetext + "<a href='" + divimagep + "'></a>";
                            filetext = filetext + "<div id='" + slidepro + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                       @"Images/" + dt.Rows[hr].ItemArray[2]?.ToString() + ".bmp" +
                                                       @"', '1080', '480', 3, " + "'" + direction + "'" + @")""'" +
                             @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" +
                                       dt.Rows[hr].ItemArray[2]?.ToString() + @".bmp'>";
                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[2]?.ToString() + @".bmp' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";

                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";
                        }
                        
                        // All writes the pictures of the LPIC, ICS and Profiler blocks in that
                        // order, with the same names and kind numbers 1, 2 and 3.
                        if (strTypeOfImages.Contains("All"))
                        {
                            string divimageFF = "#slide-" + dt.Rows[hr].ItemArray[0]?.ToString();
                            string divimagePR = "#slide-" + dt.Rows[hr].ItemArray[1]?.ToString();
                            string divimageFROnt = "#slide-" + dt.Rows[hr].ItemArray[2]?.ToString();


                            string slideF = @"slide-" + dt.Rows[hr].ItemArray[0]?.ToString();
                            string slideR = @"slide-" + dt.Rows[hr].ItemArray[1]?.ToString();
                            string slideFR = @"slide-" + dt.Rows[hr].ItemArray[2]?.ToString();


                            string direction = dt.Rows[hr].ItemArray[8]?.ToString();

                            filetext = filetext + "<a href='" + divimageFF + "'></a>";
                            filetext = filetext + "<a href='" + divimagePR + "'></a>";
                            filetext = filetext + "<a href='" + divimageFROnt + "'></a>";

                            filetext = filetext + "<div id ='" + slideF + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                            @"Images/" +
                                                            dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg" +
                                                            @"', '1080', '480', 1, " + "'" + direction + "'" + @")""'" +
                            @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" + dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg'>";
                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[0]?.ToString() + @"F.jpg' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";

                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";

                            filetext = filetext + "<div id ='" + slideR + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                            @"Images/" +
                                                            dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg" +
                                                            @"', '1080', '480', 2, " + "'" + direction + "'" + @")""'" +
                             @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" + dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg'>";

                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[1]?.ToString() + @"R.jpg' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";

                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";

                            filetext = filetext + "<div id='" + slideFR + "'>";
                            filetext = filetext + @"<a href = ""javascript:CreateWindow('" +
                                                            @"Images/" +
                                                            dt.Rows[hr].ItemArray[2]?.ToString() + @".bmp" +
                                                            @"', '1080', '480', 3, " + "'" + direction + "'" + @")""'" +
                             @"  style = ""Cursor: url('Images/zoom.cur'), pointer;"" id ='#slide-Images/" + dt.Rows[hr].ItemArray[2]?.ToString() + @".bmp'>";

                            filetext = filetext + @"<img src='Images/" + dt.Rows[hr].ItemArray[2]?.ToString() + @".bmp' onerror=""this.src = 'Images/no-image.png'"" style='width:100%;'>";


                            filetext = filetext + "</a>";
                            filetext = filetext + "</div>";
                        }

                        // These two close the slides and slider divs opened before the picture
                        // blocks.
                        filetext += "</div>";// for slides
                        filetext += "</div>";



                        // Closes the cell, row and table that hold the pictures.
                        filetext += "</TD>\r\n                   </TR>\r\n                </Table>";

                        // Download images part
                        if (strTypeOfImages.Contains("LPIC"))
                        {

                            // Downloads run after the row's HTML is built and save each file under
                            // the name the page already uses. If item 0 is "T100", the address in
                            // item 12 is saved as Images/T100F.jpg. The same pairing holds for
                            // item 13 with R.jpg and item 14 with .bmp.
                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[12]), destinationPath + dt.Rows[hr].ItemArray[0]?.ToString() + "F.jpg");

                        }

                        if (strTypeOfImages.Contains("ICS"))
                        {

                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[13]), destinationPath + dt.Rows[hr].ItemArray[1]?.ToString() + "R.jpg");

                        }

                        if (strTypeOfImages.Contains("Profiler"))
                        {
                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[14]), destinationPath + dt.Rows[hr].ItemArray[2]?.ToString() + ".bmp");

                        }                      

                        if (strTypeOfImages.Contains("All"))
                        {

                            // For All, the three downloads match the three pictures written in the
                            // All block.
                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[12]), destinationPath + dt.Rows[hr].ItemArray[0]?.ToString() + "F.jpg");

                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[13]), destinationPath + dt.Rows[hr].ItemArray[1]?.ToString() + "R.jpg");

                            DownloadImage(Convert.ToString(dt.Rows[hr].ItemArray[14]), destinationPath + dt.Rows[hr].ItemArray[2]?.ToString() + ".bmp");
                        }

                    }

                    filetext += @"
";
                    // The text built in memory is appended in one write to the empty file created
                    // earlier.
                    using (htmlstreamWriter = new FileStream(globalfilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (StreamWriter doc = new StreamWriter(htmlstreamWriter))
                    {
                        doc.Write(filetext);
                        doc.Write(System.Environment.NewLine);
                        doc.Close();
                        htmlstreamWriter.Close();
                    }
                   
                }

                // The zip is made only after the page is written and every download has returned,
                // because it packs the dated folder as it stands. It is made even when table 0 is
                // empty, although no path is returned in that case.
                ZipFiledownload();
                if (dt.Rows.Count > 0)
                {
                    // The returned path is relative to wwwroot and names the zip that
                    // ZipFiledownload wrote beside the dated folder, such as
                    // TransactionDetailReport/<session id>/<today>.zip on Linux.
                    downloadpath = @"TransactionDetailReport" + strfileseperator + HttpContext.Session.Id + strfileseperator + DateTime.Now.ToString("yyyy-MM-dd") + ".zip";
                }
                else
                {
                    downloadpath = "";
                }
            }
            catch (Exception ex)
            {
                // Logs the inner exception, message and stack trace at Info level. The method then
                // returns downloadpath, which is empty when the failure came before it was
                // assigned.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "downloadhtmlreport() Error : " + (ex.InnerException?.ToString() + ex.Message + ex.StackTrace) + ".", HttpContext.Session.GetString("UserInfo"),"",1);
            }
            return downloadpath;           
        }       

        // Create Directory
        public void CreateDirectory(string Path)
        {
            // Splits the path on the host separator and creates each growing prefix in turn, from
            // the first piece up to the full path. A null Path throws outside the loop and reaches
            // the logged catch.
            try
            {
                string strfileseperator = RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "/" : "\\";
                string[] stringSeparators = Path.Split(strfileseperator);
                if (stringSeparators.Length > 0)
                {
                    String tempPath = "";
                    foreach (var item in stringSeparators)
                    {

                        // A prefix that cannot be created is skipped, and the loop goes on with
                        // the next, longer prefix.
                        try
                        {
                            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                            {
                                // On Linux an absolute path splits with an empty first piece,
                                // which becomes "/" so the prefixes stay rooted. On Windows the
                                // first piece, such as a drive name, is used as it is.
                                tempPath = tempPath.Length > 0 ? (tempPath + strfileseperator + item) : "/" + item;
                            }
                            else
                            {
                                tempPath = tempPath.Length > 0 ? (tempPath + strfileseperator + item) : item;
                            }
                            if (!Directory.Exists(tempPath))
                            {
                                Directory.CreateDirectory(tempPath);
                                
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "CreateDirectory Error in Creating Directory: " + (ex.InnerException?.ToString() + ex.Message + ex.StackTrace) + ".", HttpContext.Session.GetString("UserInfo"),"",1);
            }
        }

        public void DownloadImage(string imagePath,string destPath)
        {
            try
            {
                // Each call creates and disposes its own WebClient. new Uri requires an absolute
                // address, so an empty or relative item throws. That exception, like any download
                // error, is swallowed and leaves no file, so the page falls back to no-image.png.
                using (WebClient Client = new WebClient())
                {
                    Client.DownloadFile(new Uri(imagePath), destPath);
                }
            }
            catch(Exception)
            {
            }
        }

        public void ZipFiledownload()
        {
            // The paths are recomputed from the session id and DateTime.Now and must match those
            // downloadhtmlreport used. The zip lands beside the dated folder rather than inside
            // it, so it does not try to pack itself.
            string strfileseperator = RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "/" : "\\";
            string datadirectory = System.Environment.CurrentDirectory + $"/wwwroot" + strfileseperator + "TransactionDetailReport" + strfileseperator + HttpContext.Session.Id + strfileseperator + DateTime.Now.ToString("yyyy-MM-dd");
            string zipPath = System.Environment.CurrentDirectory + $"/wwwroot" + strfileseperator + "TransactionDetailReport" + strfileseperator + HttpContext.Session.Id + strfileseperator + DateTime.Now.ToString("yyyy-MM-dd") + ".zip";
            // Passing true for includeBaseDirectory puts every entry under a folder named by the
            // date. The call throws when zipPath already exists, which the caller's earlier folder
            // delete prevents.
            ZipFile.CreateFromDirectory(datadirectory, zipPath, CompressionLevel.Fastest, true);
        }        

        /// <summary>
        /// This is an instance field. ASP.NET Core creates a new controller for each request by
        /// default, so a value set here does not carry over to later requests.
        /// </summary>
        public string jsondata = string.Empty;

        DataTable dtTransLane1 = new DataTable();
        #endregion
    }   
}
