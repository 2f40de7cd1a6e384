// Stand-in for FastReport (packages FastReport.OpenSource / FastReport.OpenSource.Export.PdfSimple,
// not served on NuGet here): only the members CancelPaymentController calls. A Report loads a
// .frx template, is given data with RegisterData and parameter values, and Prepare lays out the
// template's title and data band over the registered rows; PDFSimpleExport writes those pages as
// a PDF (with the served package iTextSharp.LGPLv2.Core). HTMLExport is only configured by the
// code, never run.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace FastReport
{
    /// <summary>
    /// A report template (.frx). What the stand-in reads of it: the ReportPage's Landscape
    /// attribute, the TextObjects of its ReportTitleBand (their Text with [Parameter] and
    /// [Table.Column] references filled in) and its DataBand: DataSource names the registered
    /// table to list, the band's TextObjects ([Table.Column]) give the columns, and the
    /// PageHeaderBand's TextObjects their titles. A DataBand without TextObjects lists every
    /// column of its table.
    /// </summary>
    public class Report : IDisposable
    {
        private XDocument template;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private DataSet data;
        private string dataName;

        public bool UseFileCache { get; set; }

        /// <summary>The laid-out pages: title lines, column titles and rows.</summary>
        internal PreparedReport Prepared { get; private set; }

        /// <summary>Loads a template file; throws when it is missing or not a report.</summary>
        public void Load(string fileName)
        {
            XDocument document = XDocument.Load(fileName);
            if (document.Root == null || document.Root.Name.LocalName != "Report")
            {
                throw new FormatException("Not a report template: " + fileName);
            }
            template = document;
        }

        /// <summary>Registers the tables of a data set under the given name.</summary>
        public void RegisterData(DataSet dataSet, string name)
        {
            data = dataSet;
            dataName = name;
        }

        public void SetParameterValue(string complexName, object value)
        {
            parameters[complexName] = value;
        }

        /// <summary>Lays the template out over the registered data. Without a template nothing is laid out.</summary>
        public bool Prepare()
        {
            PreparedReport prepared = new PreparedReport();
            XElement page = template?.Root?.Descendants().FirstOrDefault(e => e.Name.LocalName == "ReportPage");
            if (page != null)
            {
                prepared.Landscape = string.Equals((string)page.Attribute("Landscape"), "true", StringComparison.OrdinalIgnoreCase);
                foreach (XElement text in Band(page, "ReportTitleBand"))
                {
                    prepared.Title.Add(Fill((string)text.Attribute("Text"), null));
                }
                XElement band = page.Descendants().FirstOrDefault(e => e.Name.LocalName == "DataBand");
                DataTable table = FindTable((string)band?.Attribute("DataSource"));
                if (band != null && table != null)
                {
                    List<string> cells = band.Descendants().Where(e => e.Name.LocalName == "TextObject").Select(e => (string)e.Attribute("Text")).ToList();
                    List<string> titles = Band(page, "PageHeaderBand").Select(e => (string)e.Attribute("Text")).ToList();
                    if (cells.Count == 0)
                    {
                        cells = table.Columns.Cast<DataColumn>().Select(c => "[" + table.TableName + "." + c.ColumnName + "]").ToList();
                        titles = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                    }
                    prepared.Columns.AddRange(titles.Count == cells.Count ? titles : cells.Select(c => Regex.Replace(c, @"^\[[^.\]]+\.|\]$", "")));
                    foreach (DataRow row in table.Rows)
                    {
                        prepared.Rows.Add(cells.Select(c => Fill(c, row)).ToList());
                    }
                }
            }
            Prepared = prepared;
            return page != null;
        }

        private static IEnumerable<XElement> Band(XElement page, string bandName)
        {
            return page.Descendants().Where(e => e.Name.LocalName == bandName)
                .SelectMany(b => b.Descendants().Where(e => e.Name.LocalName == "TextObject"));
        }

        private DataTable FindTable(string dataSource)
        {
            if (data == null || data.Tables.Count == 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(dataSource))
            {
                return data.Tables[0];
            }
            string name = dataSource.StartsWith(dataName + ".", StringComparison.OrdinalIgnoreCase) ? dataSource.Substring(dataName.Length + 1) : dataSource;
            return data.Tables.Contains(name) ? data.Tables[name] : null;
        }

        /// <summary>Replaces [Parameter] and [Table.Column] references with values.</summary>
        private string Fill(string text, DataRow row)
        {
            return Regex.Replace(text ?? "", @"\[([^\[\]]+)\]", m =>
            {
                string reference = m.Groups[1].Value;
                if (parameters.TryGetValue(reference, out object value))
                {
                    return Convert.ToString(value);
                }
                int dot = reference.LastIndexOf('.');
                string column = dot < 0 ? reference : reference.Substring(dot + 1);
                DataTable table = dot < 0 ? row?.Table : FindTable(reference.Substring(0, dot));
                if (row != null && (table == null || table == row.Table) && row.Table.Columns.Contains(column))
                {
                    return Convert.ToString(row[column]);
                }
                if (table != null && table.Rows.Count > 0 && table.Columns.Contains(column))
                {
                    // Outside the data band a column reference reads the table's first row.
                    return Convert.ToString(table.Rows[0][column]);
                }
                return "";
            });
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The pages Prepare laid out.</summary>
    internal class PreparedReport
    {
        internal bool Landscape { get; set; }
        internal List<string> Title { get; } = new List<string>();
        internal List<string> Columns { get; } = new List<string>();
        internal List<List<string>> Rows { get; } = new List<List<string>>();
    }
}

namespace FastReport.Export.Html
{
    /// <summary>HTML export; the code only configures it.</summary>
    public class HTMLExport
    {
        public bool Layers { get; set; }
    }
}

namespace FastReport.Export.PdfSimple
{
    using iTextSharp.text;
    using iTextSharp.text.pdf;

    /// <summary>Writes a prepared report as a PDF file.</summary>
    public class PDFSimpleExport
    {
        public void Export(FastReport.Report report, string fileName)
        {
            FastReport.PreparedReport prepared = report.Prepared ?? new FastReport.PreparedReport();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Document document = new Document(prepared.Landscape ? PageSize.A4.Rotate() : PageSize.A4, 20, 20, 20, 20);
                PdfWriter.GetInstance(document, stream).CloseStream = false;
                document.Open();
                Font titleFont = new Font(Font.HELVETICA, 12, Font.BOLD);
                Font font = new Font(Font.HELVETICA, 7, Font.NORMAL);
                Font headFont = new Font(Font.HELVETICA, 7, Font.BOLD);
                foreach (string line in prepared.Title)
                {
                    document.Add(new Paragraph(line, titleFont) { Alignment = Element.ALIGN_CENTER });
                }
                if (prepared.Columns.Count > 0)
                {
                    PdfPTable table = new PdfPTable(prepared.Columns.Count) { WidthPercentage = 100, SpacingBefore = 10, HeaderRows = prepared.Rows.Count > 0 ? 1 : 0 };
                    foreach (string column in prepared.Columns)
                    {
                        table.AddCell(new PdfPCell(new Phrase(column, headFont)) { BackgroundColor = new BaseColor(223, 225, 230) });
                    }
                    foreach (List<string> row in prepared.Rows)
                    {
                        foreach (string value in row)
                        {
                            table.AddCell(new PdfPCell(new Phrase(value, font)));
                        }
                    }
                    document.Add(table);
                }
                if (prepared.Title.Count == 0 && prepared.Columns.Count == 0)
                {
                    document.Add(new Paragraph(" "));
                }
                document.Close();
            }
        }
    }
}
