// Part of the iText 7 stand-in (see Kernel.cs): writes the collected layout, or the merged pages,
// as a real PDF with the served package iTextSharp.LGPLv2.Core.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iText.Layout.Element;
using Sharp = iTextSharp.text;
using SharpPdf = iTextSharp.text.pdf;

namespace iText.Kernel.Pdf
{
    internal static class iTextSharpRenderer
    {
        internal static int CountPages(byte[] pdf)
        {
            SharpPdf.PdfReader reader = new SharpPdf.PdfReader(pdf);
            int pages = reader.NumberOfPages;
            reader.Close();
            return pages;
        }

        /// <summary>Copies the given page ranges into one PDF; returns its page count.</summary>
        internal static int WriteMerged(List<(byte[] Pdf, int From, int To)> sources, Stream output)
        {
            Sharp.Document document = new Sharp.Document();
            SharpPdf.PdfCopy copy = new SharpPdf.PdfCopy(document, output) { CloseStream = false };
            document.Open();
            int pages = 0;
            foreach ((byte[] pdf, int from, int to) in sources)
            {
                SharpPdf.PdfReader reader = new SharpPdf.PdfReader(pdf);
                for (int page = Math.Max(1, from); page <= Math.Min(to, reader.NumberOfPages); page++)
                {
                    copy.AddPage(copy.GetImportedPage(reader, page));
                    pages++;
                }
                copy.FreeReader(reader);
                reader.Close();
            }
            if (pages == 0)
            {
                copy.PageEmpty = false;
                document.NewPage();
            }
            document.Close();
            return Math.Max(pages, 1);
        }

        /// <summary>Writes the layout elements on pages of the document's size; returns the page count.</summary>
        internal static int WriteLayout(PdfDocument pdf, Stream output)
        {
            Geom.PageSize size = pdf.PageSize;
            Sharp.Document document = new Sharp.Document(new Sharp.Rectangle(size.Width, size.Height), 36, 36, 36, 36);
            SharpPdf.PdfWriter writer = SharpPdf.PdfWriter.GetInstance(document, output);
            writer.CloseStream = false;
            document.Open();
            List<IBlockElement> elements;
            lock (pdf.Elements)
            {
                elements = pdf.Elements.ToList();
            }
            foreach (IBlockElement element in elements)
            {
                Sharp.IElement written = Convert(element, null, null);
                if (written != null)
                {
                    document.Add(written);
                }
            }
            if (elements.Count == 0)
            {
                document.Add(new Sharp.Paragraph(" "));
            }
            int pages = writer.PageNumber;
            document.Close();
            return pages;
        }

        private static Sharp.IElement Convert(IBlockElement element, Cell cell, Table table)
        {
            switch (element)
            {
                case Paragraph paragraph:
                    return MakeParagraph(paragraph, cell, table);
                case Table inner:
                    return MakeTable(inner);
                case Image image:
                    return MakeImage(image);
                // Block elements other than paragraphs, tables and images are left out of the PDF
                // in this stub, whereas iText 7 lays out any block element it is given, lists and
                // divs among them.
                default:
                    return null;
            }
        }

        private static Sharp.Paragraph MakeParagraph(Paragraph paragraph, Cell cell, Table table)
        {
            // Text with no size set on the paragraph, its cell or its table falls back to 10
            // points in this stub, whereas iText 7 lays text out at 12 points by default.
            float size = paragraph.FontSize ?? cell?.FontSize ?? table?.FontSize ?? 10;
            bool bold = paragraph.Bold ?? cell?.Bold ?? table?.Bold ?? false;
            Colors.Color color = paragraph.FontColor ?? cell?.FontColor ?? table?.FontColor;
            Sharp.Font font = new Sharp.Font(Sharp.Font.HELVETICA, size, bold ? Sharp.Font.BOLD : Sharp.Font.NORMAL,
                color == null ? Sharp.BaseColor.Black : new Sharp.BaseColor(color.R, color.G, color.B));
            Sharp.Paragraph result = new Sharp.Paragraph(paragraph.Content, font)
            {
                Alignment = Align(paragraph.Alignment ?? cell?.Alignment ?? table?.Alignment),
                SpacingBefore = paragraph.MarginTop,
                SpacingAfter = paragraph.MarginBottom,
                Leading = size * 1.2f
            };
            return result;
        }

        private static Sharp.IElement MakeImage(Image image)
        {
            try
            {
                Sharp.Image result = Sharp.Image.GetInstance(image.Data);
                if (image.FitWidth.HasValue)
                {
                    result.ScaleToFit(image.FitWidth.Value, image.FitHeight ?? image.FitWidth.Value);
                }
                return result;
            }
            catch (Exception)
            {
                // An image in a format the writer cannot read is left out.
                return null;
            }
        }

        private static SharpPdf.PdfPTable MakeTable(Table table)
        {
            SharpPdf.PdfPTable result = new SharpPdf.PdfPTable(table.Columns)
            {
                WidthPercentage = 100,
                SpacingBefore = table.MarginTop,
                SpacingAfter = table.MarginBottom
            };
            result.SetWidths(table.Widths);
            List<Cell> header;
            List<Cell> body;
            lock (table.HeaderCells)
            {
                header = table.HeaderCells.ToList();
            }
            lock (table.BodyCells)
            {
                body = table.BodyCells.ToList();
            }
            foreach (Cell cell in header)
            {
                result.AddCell(MakeCell(cell, table));
            }
            int headerRows = RowCount(header, table.Columns);
            if (headerRows > 0 && body.Count == 0)
            {
                // A table of header rows alone is not drawn by the writer: draw them as rows.
                headerRows = 0;
            }
            result.HeaderRows = headerRows;
            foreach (Cell cell in body)
            {
                result.AddCell(MakeCell(cell, table));
            }
            result.CompleteRow();
            return result;
        }

        /// <summary>Rows the given cells fill when placed left to right in a grid of the given width.</summary>
        private static int RowCount(List<Cell> cells, int columns)
        {
            int slots = cells.Sum(c => Math.Min(c.Colspan, columns) * c.Rowspan);
            return columns == 0 ? 0 : (slots + columns - 1) / columns;
        }

        private static SharpPdf.PdfPCell MakeCell(Cell cell, Table table)
        {
            SharpPdf.PdfPCell result = new SharpPdf.PdfPCell
            {
                Colspan = cell.Colspan,
                Rowspan = cell.Rowspan,
                Padding = 2,
                HorizontalAlignment = Align(cell.Alignment ?? table.Alignment),
                VerticalAlignment = cell.VAlignment == Layout.Properties.VerticalAlignment.MIDDLE ? Sharp.Element.ALIGN_MIDDLE
                    : cell.VAlignment == Layout.Properties.VerticalAlignment.BOTTOM ? Sharp.Element.ALIGN_BOTTOM : Sharp.Element.ALIGN_TOP
            };
            Colors.Color background = cell.Background ?? table.Background;
            if (background != null)
            {
                result.BackgroundColor = new Sharp.BaseColor(background.R, background.G, background.B);
            }
            if (cell.Height.HasValue)
            {
                result.MinimumHeight = cell.Height.Value;
            }
            int border = Sharp.Rectangle.BOX;
            if (cell.NoBorderLeft) border &= ~Sharp.Rectangle.LEFT_BORDER;
            if (cell.NoBorderRight) border &= ~Sharp.Rectangle.RIGHT_BORDER;
            if (cell.NoBorderTop) border &= ~Sharp.Rectangle.TOP_BORDER;
            if (cell.NoBorderBottom) border &= ~Sharp.Rectangle.BOTTOM_BORDER;
            result.Border = border;
            foreach (IBlockElement element in cell.Content)
            {
                Sharp.IElement written = Convert(element, cell, table);
                if (written != null)
                {
                    result.AddElement(written);
                }
            }
            return result;
        }

        private static int Align(Layout.Properties.TextAlignment? alignment)
        {
            switch (alignment)
            {
                case Layout.Properties.TextAlignment.CENTER:
                    return Sharp.Element.ALIGN_CENTER;
                case Layout.Properties.TextAlignment.RIGHT:
                    return Sharp.Element.ALIGN_RIGHT;
                case Layout.Properties.TextAlignment.JUSTIFIED:
                    return Sharp.Element.ALIGN_JUSTIFIED;
                default:
                    return Sharp.Element.ALIGN_LEFT;
            }
        }
    }
}
