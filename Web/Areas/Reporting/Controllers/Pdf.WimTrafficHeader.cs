/*
 * Builds the two-row header block of an iText PDF table that has 31 columns and shows a Traffic
 * and a Rev figure for each of fifteen column groups. The first row holds a MOP label spanning
 * both rows, then fifteen group labels (Car through Total), each spanning two columns. The second
 * row fills those 30 columns with alternating Traffic and Rev sub-headings. Every cell has a
 * 6-point font and a grey background given as RGB 230, 231, 235 and converted to CMYK. iText
 * places cells left to right and wraps at the table's column count, so the order of the
 * AddHeaderCell calls is the layout itself.
 */
using iText.Layout.Properties;
using Microsoft.AspNetCore.Mvc;


namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        /// <summary>
        /// Expects a table created with exactly 31 columns: one for MOP plus fifteen groups of two.
        /// With any other count iText wraps at a different column, and the labels drift away from
        /// the data columns beneath them. The cells go into the table's header, which iText by
        /// default repeats at the top of each page the table spans. Calling this twice on the same
        /// table stacks a second copy of the header block.
        /// </summary>
        private void WimTrafficHeader(iText.Layout.Element.Table table)
        {
            // Cell(2, 1) is two rows tall and one column wide, so MOP fills column 0 of both
            // header rows. The second row therefore needs only 30 cells to be complete. Each line
            // builds its own colour object, so changing the shade means editing every call in this
            // method.
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MOP")));
            // Each group label is Cell(1, 2), one row by two columns, so it sits over one Traffic
            // and Rev pair in the second row. The SetTextAlignment chained here is applied to the
            // value AddHeaderCell returns, which is the Table itself. It therefore sets the
            // table's alignment property, and the same call is repeated on each label line down to
            // Total.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Car"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("LCV"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("LCV Comm"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Bus"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Truck"))).SetTextAlignment(TextAlignment.CENTER);
            // Labels continue in the order the data columns must follow; moving one label means
            // moving its two data cells in every body row as well.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Bus 3 Ax"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 3 Ax"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 4 Ax"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 4 Ax Ar"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 5 Ax"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 5 Ax Ar"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("MAV 6 Ax"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("OSV"))).SetTextAlignment(TextAlignment.CENTER);
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Com Tractor"))).SetTextAlignment(TextAlignment.CENTER);
            // Total is the fifteenth two-column label, which closes the first row at 1 + 15 × 2 =
            // 31 columns. Adding a label here widens the first row by two, so the table's column
            // count must grow to match.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Total"))).SetTextAlignment(TextAlignment.CENTER);

            // The second row starts at column 1, because MOP's row span already covers column 0.
            // The pairs follow the label order above: this first pair sits under Car and the next
            // pair under LCV.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev.")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under LCV Comm, and the following pair sits under Bus.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under Truck, and the following pair sits under Bus 3 Ax.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under MAV 3 Ax, and the following pair sits under MAV 4 Ax.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under MAV 4 Ax Ar, and the following pair sits under MAV 5 Ax.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under MAV 5 Ax Ar, and the following pair sits under MAV 6 Ax.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // This pair sits under OSV, and the following pair sits under Com Tractor.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));

            // The last pair sits under Total and brings the second row to 30 cells, completing the
            // 31-column grid together with MOP. Each label added or removed above needs a matching
            // Traffic and Rev pair here. Without it, every later header cell shifts by two columns
            // and the header spills into an extra row.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Traffic")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(6f).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Rev")));
        }

    }
}
