/*
 * Builds the two-row header of the fault downtime PDF table with iText, as part of the partial Pdf
 * controller class. FaultDtHeader adds every header cell to a table that the caller creates. iText
 * places the cells left to right, row by row, so the order of the calls and the cell spans set the
 * column layout. Single labels span both header rows. Three group labels span several columns, and
 * their sub-labels fill the second row beneath them. The first-row spans add up to 23 columns, the
 * width this header is laid out for.
 */
using iText.Layout.Borders;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Primitives;
using MySqlX.XDevAPI.Relational;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using System.Text.Json.Nodes;
using RalleLor.TMS.Web.Areas.Reporting.Controllers;
using iText.Kernel.Pdf;
using Document = iText.Layout.Document;
using Paragraph = iText.Layout.Element.Paragraph;
using Table = iText.Layout.Element.Table;
using Cell = iText.Layout.Element.Cell;
using iText.Kernel.Colors;
using Color = iText.Kernel.Colors.Color;
using iText.Kernel.Utils;
using iText.Layout.Properties;
using iText.Layout.Element;
using Image = iText.Layout.Element.Image;
using MySqlX.XDevAPI.Common;
using Environment = System.Environment;
using System.Web;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        #region FaultDT Table Pdf Start 




        #region Fault DT Pdf Header
        /// <summary>
        /// Each call adds 26 header cells: 16 on the first row and 10 on the second. The first-row
        /// column spans sum to 7+3+3+2+4+4 = 23, and the second row is also 23 wide (13 two-row
        /// cells plus 10 sub-labels), so the header rows close up evenly.
        /// </summary>
        private void FaultDtHeader(iText.Layout.Element.Table table)
        {
            // Cell(2, 1) means rowspan 2, colspan 1, so this label fills its column in both header
            // rows and leaves no slot beneath it. The fill is given in RGB and converted to CMYK.
            // Every header cell uses the same light grey and the shared valueFontSize.
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
                .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Sr. No.")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
              .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault No.")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
              .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Location")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
             .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Initiated By")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Type(Hardware/Shoftware)")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Equiment Name")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Sub Equiment Item")));
            // Cell(1, 3) is one row high and three columns wide, which leaves three second-row
            // slots for the Fault Description, Date and Time cells. AddHeaderCell returns the
            // table, so the trailing SetTextAlignment sets centred text on the whole table.
            table.AddHeaderCell(new Cell(1, 3).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Reported"))).SetTextAlignment(TextAlignment.CENTER);
            // Spans three columns, which are filled on the second row by Action taken Description,
            // Date and Time.
            table.AddHeaderCell(new Cell(1, 3).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Rectifieation"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Lane Closer(Min)")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Spare Consumed(Yes/No)")));
            // Four columns wide, matching the Scope, Item Name, Make and Model sub-headers added
            // at the end.
            table.AddHeaderCell(new Cell(1, 4).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Spare Details"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Status(Pending/Repaired/Faulty)")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Attended By")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Total Down Time(min)")));
            table.AddHeaderCell(new Cell(2, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Applicable LD as per SLA")));
            // Second-row cells start here. iText puts each one into the next free slot, and every
            // single-label column is already taken by a two-row cell. These cells therefore land
            // only under the group headers, in the order Fault Reported, Fault Rectifieation,
            // Spare Details. Inserting or reordering calls shifts every sub-label after it.
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Fault Description")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Date")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Time")));
            // First slot under Fault Rectifieation. The two Date and Time pairs differ only by
            // their position.
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Action taken Description")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Date")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Time")));
            // Begins the four sub-headers under Spare Details, which end the second row at column
            // 23.
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Scope")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Item Name")));
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Make")));
            // Last header cell, so data cells added to the table afterwards start on the body row
            // below the header. iText repeats header cells at the top of each page when the table
            // runs over several pages.
            table.AddHeaderCell(new Cell(1, 1).SetFontSize(valueFontSize)
               .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new Paragraph("Model")));
        }
        #endregion
        #endregion
    }
}
