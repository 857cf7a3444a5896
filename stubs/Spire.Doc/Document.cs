// Stand-in for Spire.Doc (a commercial Word library that NuGet does not serve here). It holds only
// what the ConfigApp's history page and the CRCApp's safety report call: load a .docx template
// from a stream, replace text over the whole document, save it as PDF. DocumentFormat.OpenXml
// reads the template and does the replacements in its text runs (body, tables, headers, footers);
// PDFsharp writes the headers', body's and footers' paragraphs and table rows as plain text onto
// A4 pages (table cells side by side in framed columns), adding pages as needed. No styles,
// pictures or fields are carried over. Fonts: Windows fonts under Windows; elsewhere a TrueType
// font found under /usr/share/fonts (DejaVu Sans if there) stands in for every font.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Spire.Doc
{
    /// <summary>
    /// Only two formats are defined here; the FileFormat enum of Spire.Doc has many more, such as
    /// Doc, Rtf and Html.
    /// </summary>
    public enum FileFormat
    {
        Docx,
        PDF
    }

    public class Document
    {
        const double Margin = 50, LineHeight = 14, CellPadding = 3;

        WordprocessingDocument word;

        static Document()
        {
            GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                GlobalFontSettings.FontResolver = new FontFileResolver();
            }
        }

        public void LoadFromStream(Stream stream, FileFormat fileFormat)
        {
            // Spire.Doc also loads Doc, Rtf and other formats; this stub throws for anything but
            // Docx.
            if (fileFormat != FileFormat.Docx)
            {
                throw new NotSupportedException("Only Docx can be loaded.");
            }
            // A copy, so the replacements change neither the caller's stream nor the template.
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            word = WordprocessingDocument.Open(copy, true);
        }

        public void Replace(string matchString, string newValue, bool caseSensitive, bool wholeWord)
        {
            StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            foreach (Text text in Parts().SelectMany(part => part.Descendants<Text>()))
            {
                string value = text.Text;
                int index = value.IndexOf(matchString, comparison);
                while (index >= 0)
                {
                    int end = index + matchString.Length;
                    if (!wholeWord || ((index == 0 || !IsWordCharacter(value[index - 1])) && (end == value.Length || !IsWordCharacter(value[end]))))
                    {
                        value = value.Substring(0, index) + newValue + value.Substring(end);
                        end = index + newValue.Length;
                    }
                    else
                    {
                        end = index + 1;
                    }
                    index = end < value.Length ? value.IndexOf(matchString, end, comparison) : -1;
                }
                if (value != text.Text)
                {
                    text.Text = value;
                    text.Space = SpaceProcessingModeValues.Preserve;
                }
            }
        }

        public void SaveToFile(string fileName, FileFormat fileFormat)
        {
            // Spire.Doc saves to Docx and many other formats; this stub writes only PDF and throws
            // otherwise.
            if (fileFormat != FileFormat.PDF)
            {
                throw new NotSupportedException("Only PDF can be saved.");
            }
            // Each row is one paragraph (one cell) or one table row (one cell per column).
            List<string[]> rows = new List<string[]>();
            foreach (OpenXmlElement part in Parts())
            {
                CollectRows(part, rows);
            }

            using (PdfDocument pdf = new PdfDocument())
            {
                XFont font = new XFont("Arial", 10);
                PdfPage page = null;
                XGraphics graphics = null;
                double y = 0;
                foreach (string[] cells in rows.Where(cells => cells.Length > 0))
                {
                    if (graphics == null)
                    {
                        page = pdf.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        graphics = XGraphics.FromPdfPage(page);
                        y = Margin;
                    }
                    bool isTableRow = cells.Length > 1;
                    double cellWidth = (page.Width.Point - 2 * Margin) / cells.Length;
                    List<List<string>> cellLines = cells.Select(cell => Wrap(graphics, font, cell, cellWidth - 2 * CellPadding)).ToList();
                    double height = Math.Max(1, cellLines.Max(lines => lines.Count)) * LineHeight + (isTableRow ? 2 * CellPadding : 0);
                    if (y + height > page.Height.Point - Margin && y > Margin)
                    {
                        graphics.Dispose();
                        page = pdf.AddPage();
                        page.Size = PdfSharp.PageSize.A4;
                        graphics = XGraphics.FromPdfPage(page);
                        y = Margin;
                    }
                    for (int column = 0; column < cells.Length; column++)
                    {
                        double x = Margin + column * cellWidth;
                        if (isTableRow)
                        {
                            graphics.DrawRectangle(XPens.Gray, x, y, cellWidth, height);
                        }
                        double lineY = y + (isTableRow ? CellPadding : 0);
                        foreach (string line in cellLines[column])
                        {
                            graphics.DrawString(line, font, XBrushes.Black, new XRect(x + CellPadding, lineY, cellWidth - 2 * CellPadding, LineHeight), XStringFormats.TopLeft);
                            lineY += LineHeight;
                        }
                    }
                    y += height;
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                else
                {
                    pdf.AddPage().Size = PdfSharp.PageSize.A4;
                }
                pdf.Save(fileName);
            }
        }

        IEnumerable<OpenXmlElement> Parts()
        {
            MainDocumentPart main = word.MainDocumentPart;
            return main.HeaderParts.Select(part => (OpenXmlElement)part.Header)
                .Concat(new OpenXmlElement[] { main.Document.Body })
                .Concat(main.FooterParts.Select(part => (OpenXmlElement)part.Footer));
        }

        static bool IsWordCharacter(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        static void CollectRows(OpenXmlElement container, List<string[]> rows)
        {
            foreach (OpenXmlElement element in container.ChildElements)
            {
                if (element is Paragraph)
                {
                    rows.Add(new[] { ParagraphText(element) });
                }
                else if (element is Table)
                {
                    foreach (TableRow row in element.Elements<TableRow>())
                    {
                        rows.Add(row.Elements<TableCell>()
                            .Select(cell => string.Join("\n", cell.Descendants<Paragraph>().Select(ParagraphText)))
                            .ToArray());
                    }
                }
                else
                {
                    CollectRows(element, rows);
                }
            }
        }

        static string ParagraphText(OpenXmlElement paragraph)
        {
            return string.Concat(paragraph.Descendants().Select(element =>
                element is Text ? ((Text)element).Text :
                element is TabChar ? "    " :
                element is Break ? "\n" : ""));
        }

        static List<string> Wrap(XGraphics graphics, XFont font, string text, double width)
        {
            List<string> lines = new List<string>();
            foreach (string paragraphLine in text.Split('\n'))
            {
                string line = "";
                foreach (string word in paragraphLine.Split(' '))
                {
                    string longer = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && graphics.MeasureString(longer, font).Width > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                    {
                        line = longer;
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        // Off Windows: one TrueType file from the system's fonts stands in for every typeface.
        class FontFileResolver : IFontResolver
        {
            const string FontDirectory = "/usr/share/fonts";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("StandIn");
            }

            public byte[] GetFont(string faceName)
            {
                string[] files = Directory.Exists(FontDirectory) ? Directory.GetFiles(FontDirectory, "*.ttf", SearchOption.AllDirectories) : new string[0];
                if (files.Length == 0)
                {
                    throw new FileNotFoundException("No TrueType font under " + FontDirectory + ".");
                }
                string file = files.FirstOrDefault(path => Path.GetFileName(path) == "DejaVuSans.ttf") ?? files.OrderBy(path => path).First();
                return File.ReadAllBytes(file);
            }
        }
    }
}
