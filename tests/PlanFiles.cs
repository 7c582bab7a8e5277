using System.IO;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OfficeOpenXml;

namespace ConverterTests
{
    /// <summary>
    /// Writes small plans, as the program reads them, into a new temporary folder.
    /// </summary>
    static class PlanFiles
    {
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A workbook with an information sheet and a topics sheet; each array is one row from row 1.
        /// </summary>
        public static string Excel(string path, string[][] info, string[][] topics, string topicsSheet = "Tematy")
        {
            using (var package = new ExcelPackage(new FileInfo(path)))
            {
                Fill(package.Workbook.Worksheets.Add("Informacje"), info);
                Fill(package.Workbook.Worksheets.Add(topicsSheet), topics);
                package.Save();
            }
            return path;
        }

        private static void Fill(ExcelWorksheet sheet, string[][] rows)
        {
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != "")
                        sheet.Cells[r + 1, c + 1].Value = rows[r][c];
        }

        /// <summary>
        /// A document whose first table holds the programme details and whose second holds the topics.
        /// </summary>
        public static string Word(string path, string[][] info, string[][] topics)
        {
            using (var document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new Document(new Body(Table(info), new Paragraph(), Table(topics)));
            }
            return path;
        }

        private static Table Table(string[][] rows)
        {
            var table = new Table();
            foreach (var row in rows)
            {
                var tableRow = new TableRow();
                foreach (var text in row)
                    tableRow.Append(new TableCell(new Paragraph(new Run(new Text(text)))));
                table.Append(tableRow);
            }
            return table;
        }
    }
}
