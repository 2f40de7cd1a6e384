/*
 * Builds the two-row header of a 33-column PDF table with iText, for a report of traffic and
 * revenue by vehicle class. The first row has a MOP cell spanning both rows, then 16 group
 * headings that each span two columns. The second row fills those columns with Traffic and Rev
 * pairs in the same order as the groups. Every header cell uses the same 6-point font and a light
 * grey-blue background converted from RGB to CMYK. The method only adds header cells to a table
 * created by the caller, and it returns nothing.
 */
using iText.Kernel.Geom;
using iText.Layout.Properties;
using Microsoft.AspNetCore.Mvc;
using iText.Kernel.Colors;
using iText.Layout.Borders;
using iText.Layout.Element;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers;

public partial class Pdf : Controller
{
    /// <summary>
    /// Requires a table created with 33 columns: 1 for MOP plus 16 groups of 2. iText places header
    /// cells left to right and wraps to a new row when the column count is reached, so a different
    /// count would shift the second-row labels under the wrong groups. Cells added through
    /// AddHeaderCell go into the table's header section, which iText repeats on each page when the
    /// table spans several pages. Calling the method twice on one table would add a second pair of
    /// header rows.
    /// </summary>
    private void WimTrafficNH2Header(Table table)
    {
        // Cell takes rowspan first and colspan second, so (2, 1) makes MOP two rows tall and one
        // column wide. It fills column 1 in both header rows, which is why the second row's first
        // cell lands in column 2 and not column 1.
        table.AddHeaderCell(new Cell(2, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MOP")));
        // Each (1, 2) cell is one row tall and two columns wide. For the k-th group (counting from
        // 1), the heading covers columns 2k and 2k+1. Car is k = 1, so it covers columns 2–3. The
        // background is built as an RGB colour and then converted to CMYK, and each cell gets its
        // own converted colour object.
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Car")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("LCV")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MiniBus")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Bus")))
            .SetTextAlignment(TextAlignment.CENTER);
        // Truck is the fifth group and covers columns 10–11. The axle-count groups that follow
        // keep this same two-column pattern.
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Truck")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Bus 3 Ax")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 3 Ax")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 4 Ax")))
            .SetTextAlignment(TextAlignment.CENTER);
        // The label variants ending in "Ar" each get their own pair of columns, next to the
        // matching label without that ending. Data rows must follow this exact order.
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 4 Ax Ar")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 5 Ax")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 5 Ax Ar")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 6 Ax")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("MAV 6 Ax Ar")))
            .SetTextAlignment(TextAlignment.CENTER);
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("OSV")))
            .SetTextAlignment(TextAlignment.CENTER);
        // TractorWT is the 15th group and covers columns 30–31.
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("TractorWT")))
            .SetTextAlignment(TextAlignment.CENTER);
        // Total is the 16th and last group and covers columns 32–33, so the first header row ends
        // exactly at the 33rd column. Adding or removing a group here means the table's column
        // count and the second row's pairs have to change by the same amount.
        table.AddHeaderCell(new Cell(1, 2)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Total")))
            .SetTextAlignment(TextAlignment.CENTER);
        //2nd Row       
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        // Pairs with the Traffic cell above it to fill Car's two columns: Traffic in column 2, Rev
        // in column 3. Every pair below puts Traffic first and Rev second.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev.")));
        // This pair starts the LCV columns (4–5). The second row has no labels of its own, so its
        // cells line up with a group only because they are added in the same order as the first
        // row.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        // This pair belongs to Bus 3 Ax, the sixth group, at columns 12–13.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        // This pair falls under MAV 4 Ax Ar, the ninth group, at columns 18–19.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        // This pair falls under MAV 6 Ax, the 12th group, at columns 24–25.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        // This pair falls under OSV, the 14th group, at columns 28–29.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
        // The last pair sits under Total at columns 32–33. With 32 single cells after MOP, the
        // second row fills columns 2–33 exactly.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Traffic")));
        // This cell fills the 33rd column and completes both header rows. Cells that callers add
        // to the table body must follow the same column order: MOP, then Traffic and Rev for each
        // group from Car through Total.
        table.AddHeaderCell(new Cell(1, 1)
                .SetFontSize(6)
                .SetBackgroundColor(Color.ConvertRgbToCmyk(new DeviceRgb(230, 231, 235)))
                .Add(new Paragraph("Rev")));
    }
}
