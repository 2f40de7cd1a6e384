/*
 * Builds the two-row column header of the equipment breakdown table in a PDF report, as one part
 * of the Pdf controller. The one method adds header cells to an iText table that the caller
 * creates and later fills with data rows. It returns nothing and only changes that table. Each
 * cell reads the controller's valueFontSize and gets the same background settings, so changing the
 * look means editing every call. Cells must be added in exactly this order, because iText places
 * each one in the next free slot of the header grid.
 */
using FluentNHibernate.Mapping;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Layout.Borders;
using iText.Layout.Properties;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Net.NetworkInformation;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class Pdf : Controller
    {
        /// <summary>
        /// Read when the header is built, so it must be set before the header method runs. Every
        /// header cell here uses the same size.
        /// </summary>
        /// <summary>
        /// Writes the two header rows of a 25-column table: 8 + 2 + 8 + 4 + 3 cells across the
        /// first row. The table passed in must be built with exactly 25 columns, or the grouped
        /// headers will not line up over their sub-columns. Header cells are repeated by iText on
        /// every page the table spans.
        /// </summary>
        private void EquipDtHeader(iText.Layout.Element.Table table)
        {
            // Cell(2, 1) means a row span of 2 and a column span of 1. This label and the next
            // seven each fill one of columns 1 to 8 through both header rows, which leaves no
            // second-row slot beneath them. A new DeviceRgb and its CMYK conversion are made for
            // each cell, and the same RGB triple is repeated in every call, so a colour change has
            // to be made in all of them.
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                  SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                  .Add(new iText.Layout.Element.Paragraph("Sr. No.")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                   SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                   .Add(new iText.Layout.Element.Paragraph("Date")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                   SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                   .Add(new iText.Layout.Element.Paragraph("Fault Number")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                   SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Equipment Name")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Sub Equipment Item")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Location")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Breakdown (Hardware/Software)")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Cause of Breakdown")));
            // Spans columns 9 and 10 of the first row only. Its two second-row slots stay open
            // until the Start and End cells are added after all first-row cells. That makes this
            // label a group title over those two sub-columns.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 2).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Breakdown")))
                     .SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER);
            // Full-height cells resume here. This one and the next seven take columns 11 to 18, so
            // their second-row slots are already filled when the second row is laid out.
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Final Close Time")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Spare Request Time")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Spare Issue Time")));
            // Has the same settings as its neighbours, only written on one line, and fills column
            // 14.
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235))).Add(new iText.Layout.Element.Paragraph("Total Downtime (Mins)")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("SLA Down Time")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Total Downtime %")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Reason of Downtime/Brief Desciption")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Spare Consumption applicable (Yes/No)")));
            // Group title over columns 19 to 22 of the first row. The Scope, Item Name, Make and
            // Model cells fill its four second-row slots.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 4).SetFontSize(valueFontSize).
                  SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Spare Details")))
                     .SetTextAlignment(iText.Layout.Properties.TextAlignment.CENTER);
            // The last three full-height cells take columns 23 to 25, which completes the first
            // row at 25 columns. Any extra or missing first-row cell here shifts every later cell,
            // including the sub-column labels.
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                   SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Suggested action for correction of fault")));

            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                   SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Applicable ID as per SLA")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(2, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Incident Type")));
            // The remaining cells have a row span of 1 and go into the second row. Its free slots,
            // from left to right, are columns 9, 10, 19, 20, 21 and 22, so Start and End land
            // under Breakdown. Swapping these two with a Spare Details label would put a label
            // under the wrong group.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Start (Date & Time)")));

            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("End (Date & Time)")));
            // With columns 9 and 10 already taken, Scope is placed in column 19, the first slot
            // under Spare Details. The following three cells fill columns 20 to 22.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Scope")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Item Name")));
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize).
                    SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Make")));
            // Model fills column 22, the last open slot. That completes both header rows, with six
            // second-row cells: two under Breakdown and four under Spare Details.
            table.AddHeaderCell(new iText.Layout.Element.Cell(1, 1).SetFontSize(valueFontSize)
                .SetBackgroundColor(iText.Kernel.Colors.Color.ConvertRgbToCmyk(new iText.Kernel.Colors.DeviceRgb(230, 231, 235)))
                     .Add(new iText.Layout.Element.Paragraph("Model")));


        }

    }
}
