// Stand-in for iText 7 (packages itext7 / itext.kernel, not served on NuGet here): the kernel
// types the Reporting PDF generators call - writer, reader, document, page sizes, colours and the
// merger. Only those members exist. The layout a Document collects is written as a real PDF with
// iTextSharp.LGPLv2.Core when the document closes; merging copies the pages with its PdfCopy.
using System;
using System.Collections.Generic;
using System.IO;

namespace iText.Kernel.Pdf
{
    /// <summary>Output of a PdfDocument: a file it creates or a stream it is given.</summary>
    public class PdfWriter : IDisposable
    {
        internal Stream Stream { get; private set; }
        private readonly bool ownsStream;

        public PdfWriter(string filename)
        {
            Stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            ownsStream = true;
        }

        public PdfWriter(Stream stream)
        {
            Stream = stream;
        }

        public void Dispose()
        {
            if (ownsStream && Stream != null)
            {
                Stream.Dispose();
            }
            Stream = null;
        }
    }

    /// <summary>Input of a PdfDocument: the bytes of an existing PDF.</summary>
    public class PdfReader : IDisposable
    {
        internal byte[] Bytes { get; }

        public PdfReader(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                Bytes = copy.ToArray();
            }
        }

        public PdfReader(string filename)
        {
            Bytes = File.ReadAllBytes(filename);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A PDF being written (through a PdfWriter) or read (through a PdfReader). A written document
    /// holds the layout elements its Document added, or the pages a PdfMerger merged into it, and
    /// writes them when it is closed.
    /// </summary>
    public class PdfDocument : IDisposable
    {
        private readonly PdfWriter writer;
        private readonly PdfReader reader;
        private bool closeWriter = true;
        private bool closed;
        private int pageCount;

        internal Geom.PageSize PageSize { get; set; } = Geom.PageSize.A4;
        internal List<Layout.Element.IBlockElement> Elements { get; } = new List<Layout.Element.IBlockElement>();
        internal List<(byte[] Pdf, int From, int To)> MergedPages { get; } = new List<(byte[], int, int)>();

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer;
        }

        public PdfDocument(PdfReader reader)
        {
            this.reader = reader;
            pageCount = iTextSharpRenderer.CountPages(reader.Bytes);
        }

        internal byte[] SourceBytes => reader?.Bytes;

        public void SetCloseWriter(bool closeWriter)
        {
            this.closeWriter = closeWriter;
        }

        public void SetCloseReader(bool closeReader)
        {
        }

        public void SetFlushUnusedObjects(bool flushUnusedObjects)
        {
        }

        public int GetNumberOfPages()
        {
            return pageCount;
        }

        public bool IsClosed()
        {
            return closed;
        }

        /// <summary>Writes the document (a written one) and, unless told otherwise, closes the writer.</summary>
        public void Close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            if (writer == null)
            {
                return;
            }
            if (writer.Stream != null)
            {
                pageCount = MergedPages.Count > 0
                    ? iTextSharpRenderer.WriteMerged(MergedPages, writer.Stream)
                    : iTextSharpRenderer.WriteLayout(this, writer.Stream);
                writer.Stream.Flush();
            }
            if (closeWriter)
            {
                writer.Dispose();
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}

namespace iText.Kernel.Utils
{
    using iText.Kernel.Pdf;

    /// <summary>Appends pages of other documents to a written PdfDocument.</summary>
    public class PdfMerger
    {
        private readonly PdfDocument destination;

        public PdfMerger(PdfDocument destination)
        {
            this.destination = destination;
        }

        public PdfMerger Merge(PdfDocument from, int fromPage, int toPage)
        {
            destination.MergedPages.Add((from.SourceBytes, fromPage, toPage));
            return this;
        }
    }
}

namespace iText.Kernel.Geom
{
    /// <summary>A page size in points.</summary>
    public class PageSize
    {
        public static readonly PageSize A1 = new PageSize(1684, 2384);
        public static readonly PageSize A3 = new PageSize(842, 1191);
        public static readonly PageSize A4 = new PageSize(595, 842);

        public float Width { get; }
        public float Height { get; }

        public PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>The same size turned by 90 degrees (landscape for a portrait size).</summary>
        public PageSize Rotate()
        {
            return new PageSize(Height, Width);
        }
    }
}

namespace iText.Kernel.Colors
{
    /// <summary>A colour; kept as RGB components 0-255 whatever the colour space.</summary>
    public abstract class Color
    {
        internal int R { get; }
        internal int G { get; }
        internal int B { get; }

        protected Color(int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
        }

        /// <summary>The CMYK colour of the given RGB colour (same appearance).</summary>
        public static DeviceCmyk ConvertRgbToCmyk(DeviceRgb rgb)
        {
            return new DeviceCmyk(rgb.R, rgb.G, rgb.B);
        }
    }

    public class DeviceRgb : Color
    {
        public DeviceRgb(int r, int g, int b) : base(r, g, b)
        {
        }
    }

    public class DeviceCmyk : Color
    {
        internal DeviceCmyk(int r, int g, int b) : base(r, g, b)
        {
        }
    }

    public static class ColorConstants
    {
        public static readonly Color BLACK = new DeviceRgb(0, 0, 0);
        public static readonly Color RED = new DeviceRgb(255, 0, 0);
        public static readonly Color LIGHT_GRAY = new DeviceRgb(192, 192, 192);
        public static readonly Color WHITE = new DeviceRgb(255, 255, 255);
    }
}
