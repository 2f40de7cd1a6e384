// Stand-in for iText 7 layout (package itext7 / itext.layout, not served on NuGet here): Document,
// Table, Cell, Paragraph, Image and the properties the Reporting PDF generators set. The elements
// only record what is asked of them; iTextSharpRenderer writes them when the PdfDocument closes.
using System;
using System.Collections.Generic;
using iText.Kernel.Colors;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace iText.Layout
{
    /// <summary>The layout root of a PdfDocument: what is added here is written on close.</summary>
    public class Document : IDisposable
    {
        private readonly PdfDocument pdfDocument;

        public Document(PdfDocument pdfDoc) : this(pdfDoc, PageSize.A4)
        {
        }

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            pdfDocument = pdfDoc;
            pdfDocument.PageSize = pageSize;
        }

        public Document Add(IBlockElement element)
        {
            lock (pdfDocument.Elements)
            {
                pdfDocument.Elements.Add(element);
            }
            return this;
        }

        public Document Add(Image image)
        {
            return Add((IBlockElement)image);
        }

        public void Close()
        {
            pdfDocument.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace iText.Layout.Properties
{
    public enum TextAlignment { LEFT, CENTER, RIGHT, JUSTIFIED }

    public enum VerticalAlignment { TOP, MIDDLE, BOTTOM }

    public enum HorizontalAlignment { LEFT, CENTER, RIGHT }

    /// <summary>A width, here always a percentage of the available width.</summary>
    public class UnitValue
    {
        public float Value { get; }

        private UnitValue(float value)
        {
            Value = value;
        }

        /// <summary>n equal column widths in percent.</summary>
        public static UnitValue[] CreatePercentArray(int columns)
        {
            UnitValue[] widths = new UnitValue[columns];
            for (int i = 0; i < columns; i++)
            {
                widths[i] = new UnitValue(100f / columns);
            }
            return widths;
        }
    }
}

namespace iText.Layout.Borders
{
    /// <summary>A cell border; NO_BORDER (null) removes one.</summary>
    public abstract class Border
    {
        public static readonly Border NO_BORDER = null;
    }
}

namespace iText.Layout.Element
{
    /// <summary>An element a Document, a Cell or a Table can hold.</summary>
    public interface IBlockElement
    {
    }

    /// <summary>The properties the code sets on elements; each setter returns the element.</summary>
    public abstract class BlockElement<T> : IBlockElement where T : BlockElement<T>
    {
        internal float? FontSize { get; private set; }
        internal bool? Bold { get; private set; }
        internal Color FontColor { get; private set; }
        internal Color Background { get; private set; }
        internal TextAlignment? Alignment { get; private set; }
        internal VerticalAlignment? VAlignment { get; private set; }
        internal HorizontalAlignment? HAlignment { get; private set; }
        internal float? Height { get; private set; }
        internal float MarginTop { get; private set; }
        internal float MarginBottom { get; private set; }
        internal bool NoBorderLeft { get; private set; }
        internal bool NoBorderRight { get; private set; }
        internal bool NoBorderTop { get; private set; }
        internal bool NoBorderBottom { get; private set; }

        public T SetFontSize(float fontSize) { FontSize = fontSize; return (T)this; }
        public T SetBold() { Bold = true; return (T)this; }
        public T SetFontColor(Color fontColor) { FontColor = fontColor; return (T)this; }
        public T SetBackgroundColor(Color backgroundColor) { Background = backgroundColor; return (T)this; }
        public T SetTextAlignment(TextAlignment alignment) { Alignment = alignment; return (T)this; }
        public T SetVerticalAlignment(VerticalAlignment alignment) { VAlignment = alignment; return (T)this; }
        public T SetHorizontalAlignment(HorizontalAlignment alignment) { HAlignment = alignment; return (T)this; }
        public T SetHeight(float height) { Height = height; return (T)this; }
        public T SetMarginTop(float value) { MarginTop = value; return (T)this; }
        public T SetMarginBottom(float value) { MarginBottom = value; return (T)this; }
        public T SetBorder(Border border) { return SetSides(border, true, true, true, true); }
        public T SetBorderLeft(Border border) { return SetSides(border, true, false, false, false); }
        public T SetBorderRight(Border border) { return SetSides(border, false, true, false, false); }
        public T SetBorderTop(Border border) { return SetSides(border, false, false, true, false); }
        public T SetBorderBottom(Border border) { return SetSides(border, false, false, false, true); }

        private T SetSides(Border border, bool left, bool right, bool top, bool bottom)
        {
            bool none = border == null;
            if (left) NoBorderLeft = none;
            if (right) NoBorderRight = none;
            if (top) NoBorderTop = none;
            if (bottom) NoBorderBottom = none;
            return (T)this;
        }
    }

    /// <summary>A paragraph of text.</summary>
    public class Paragraph : BlockElement<Paragraph>
    {
        internal string Content { get; private set; }

        public Paragraph()
        {
            Content = "";
        }

        public Paragraph(string text)
        {
            Content = text ?? "";
        }

        public Paragraph Add(string text)
        {
            Content += text;
            return this;
        }

        /// <summary>Appends the text of another paragraph, after a space.</summary>
        public Paragraph Add(IBlockElement element)
        {
            if (element is Paragraph paragraph)
            {
                Content += " " + paragraph.Content;
            }
            return this;
        }
    }

    /// <summary>An image read from a file or URL.</summary>
    public class Image : BlockElement<Image>
    {
        internal byte[] Data { get; }
        internal bool AutoScale { get; private set; }
        internal float? FitWidth { get; private set; }
        internal float? FitHeight { get; private set; }

        public Image(iText.IO.Image.ImageData data)
        {
            Data = data.Bytes;
        }

        public Image SetAutoScale(bool autoScale)
        {
            AutoScale = autoScale;
            return this;
        }

        public Image ScaleToFit(float width, float height)
        {
            FitWidth = width;
            FitHeight = height;
            return this;
        }
    }

    /// <summary>A table cell spanning rowspan rows and colspan columns.</summary>
    public class Cell : BlockElement<Cell>
    {
        internal int Rowspan { get; }
        internal int Colspan { get; }
        internal List<IBlockElement> Content { get; } = new List<IBlockElement>();

        public Cell() : this(1, 1)
        {
        }

        public Cell(int rowspan, int colspan)
        {
            Rowspan = Math.Max(1, rowspan);
            Colspan = Math.Max(1, colspan);
        }

        public Cell Add(IBlockElement element)
        {
            Content.Add(element);
            return this;
        }

        public Cell Add(Image image)
        {
            Content.Add(image);
            return this;
        }
    }

    /// <summary>
    /// A table; cells fill rows left to right. Header cells are repeated on each page. A "large"
    /// table may be added to the document before its rows: Flush and Complete are then accepted
    /// and the rows are written when the document closes.
    /// </summary>
    public class Table : BlockElement<Table>
    {
        internal int Columns { get; }
        internal float[] Widths { get; }
        internal List<Cell> HeaderCells { get; } = new List<Cell>();
        internal List<Cell> BodyCells { get; } = new List<Cell>();

        public Table(UnitValue[] columnWidths) : this(columnWidths, false)
        {
        }

        public Table(UnitValue[] columnWidths, bool largeTable)
        {
            Columns = columnWidths.Length;
            Widths = new float[Columns];
            for (int i = 0; i < Columns; i++)
            {
                Widths[i] = columnWidths[i].Value;
            }
        }

        public Table UseAllAvailableWidth()
        {
            return this;
        }

        public Table AddHeaderCell(Cell headerCell)
        {
            lock (HeaderCells)
            {
                HeaderCells.Add(headerCell);
            }
            return this;
        }

        public Table AddCell(Cell cell)
        {
            lock (BodyCells)
            {
                BodyCells.Add(cell);
            }
            return this;
        }

        public Table AddCell(string content)
        {
            return AddCell(new Cell().Add(new Paragraph(content)));
        }

        public void Flush()
        {
        }

        public void Complete()
        {
        }
    }
}

namespace iText.IO.Image
{
    /// <summary>The bytes of an image.</summary>
    public class ImageData
    {
        internal byte[] Bytes { get; }

        internal ImageData(byte[] bytes)
        {
            Bytes = bytes;
        }
    }

    public static class ImageDataFactory
    {
        /// <summary>Reads the image at a file path or an http(s)/file URL; throws when it cannot.</summary>
        public static ImageData Create(string filename)
        {
            if (Uri.TryCreate(filename, UriKind.Absolute, out Uri uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
                {
                    return new ImageData(client.GetByteArrayAsync(uri).GetAwaiter().GetResult());
                }
            }
            string path = uri != null && uri.IsFile ? uri.LocalPath : filename;
            return new ImageData(System.IO.File.ReadAllBytes(path));
        }
    }
}
