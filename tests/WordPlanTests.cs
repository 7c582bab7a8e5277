/*
 * Tests reading Word plans. PlanFiles.Word writes a programme-details table and a topics table,
 * and VDataValidator.OpenFile is expected to pick the Word reader for .docx files. The tests check
 * how detail labels, topic headers and the lesson-number column turn into Tematy rows and into the
 * same XML shape that Excel plans give.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using ExcelConverterRunner;
using Xunit;

namespace ConverterTests
{
    public class WordPlanTests
    {
        private static string Plan(string[][] info, params string[][] topics)
        {
            return PlanFiles.Word(Path.Combine(PlanFiles.NewFolder(), "plan.docx"), info, topics);
        }

        [Fact]
        public void WordPlanIsConvertedToXml()
        {
            // Each details row is number, label, value; these labels differ from the Excel
            // information sheet but fill the same fields.
            var path = Plan(new[]
                {
                    new[] { "1", "Nazwa rozkładu materiału", "Rozkład fizyki" },
                    new[] { "2", "Nazwa zajęć edukacyjnych", "Fizyka" },
                    new[] { "3", "Numer dopuszczenia programu nauczania", "DKOW-5002-1/04" },
                    new[] { "4", "Nazwa programu nauczania", "Świat fizyki" },
                    new[] { "5", "Autor programu nauczania", "Barbara Sagnowska" },
                    new[] { "6", "Wydawca", "ZamKor" },
                    new[] { "7", "Rodzaj szkoły", "Gimnazjum" }
                },
                new[] { "Lp", "Dział", "Temat", "Liczba godzin", "Klasa", "Semestr", "Treść" },
                new[] { "1-2", "Kinematyka", "Ruch jednostajny", "3", "1", "1", "Prędkość" },
                new[] { "3", "Dynamika", "Zasady dynamiki", "1", "2", "2", "" });

            var validator = VDataValidator.OpenFile(path);
            // OpenFile picks the reader from the file, and for this .docx it is expected to be
            // VWordValidator.
            Assert.IsType<VWordValidator>(validator);
            var rows = validator.GetAllRows();
            var xmlHelper = new VXmlHelper(validator.GetBookInfo());
            xmlHelper.AddRows(rows);

            // Lp "1-2" gives nr 1, while godziny 3 comes from its own column, and the school type
            // is taken as written.
            Assert.Equal(
                "<ROZKLAD_MATERIALU nazwa_rozkladu=\"Rozkład fizyki\">"
                + "<PROGRAM_NAUCZANIA nr_programu=\"DKOW-5002-1/04\" zajecia=\"Fizyka\" nazwa_programu=\"Świat fizyki\" autorzy=\"Barbara Sagnowska\" wydawca=\"ZamKor\"><SZKOLA>Gimnazjum</SZKOLA></PROGRAM_NAUCZANIA>"
                + "<TEMAT klasa=\"1\" semestr=\"1\" nr=\"1\" zagadnienie=\"Ruch jednostajny\" kategoria=\"Kinematyka\" tresc=\"Prędkość\" godziny=\"3\" />"
                + "<TEMAT klasa=\"2\" semestr=\"2\" nr=\"3\" zagadnienie=\"Zasady dynamiki\" kategoria=\"Dynamika\" tresc=\"\" godziny=\"1\" />"
                + "</ROZKLAD_MATERIALU>",
                xmlHelper.Document.DocumentElement.OuterXml);
        }

        [Fact]
        public void LessonNumberGivesTopicNumberAndHours()
        {
            var topics = VDataValidator.OpenFile(Plan(new[] { new[] { "1", "Wydawca", "ZamKor" } },
                    new[] { "Lp.", "Temat" },
                    new[] { "3-5", "Optyka" },
                    new[] { "7", "Fale" },
                    new[] { "", "Powtórzenie" }))
                .GetAllRows().ToArray();

            // Traced: "3-5" gives nr 3 and 5 - 3 + 1 = 3 hours, and "7" gives nr 7 and 1 hour. An
            // empty Lp gives 0 for both.
            Assert.Equal(new[] { 3, 7, 0 }, topics.Select(t => t.Nr));
            Assert.Equal(new[] { 3, 1, 0 }, topics.Select(t => t.Godziny));
        }

        [Fact]
        public void ColumnWithAnUnknownHeaderShiftsNoValues()
        {
            // "Uwagi" is not a known header. Values are expected to be matched by header rather
            // than position, so Temat and Liczba godzin still land in the right fields.
            var topic = VDataValidator.OpenFile(Plan(new[] { new[] { "1", "Wydawca", "ZamKor" } },
                    new[] { "Lp", "Uwagi", "Temat", "Liczba godzin" },
                    new[] { "1", "ważne", "Optyka", "2" }))
                .GetAllRows().Single();

            Assert.Equal("Optyka", topic.Zagadnienie);
            Assert.Equal(2, topic.Godziny);
        }

        [Fact]
        public void DocumentWithoutTablesIsReported()
        {
            var path = Path.Combine(PlanFiles.NewFolder(), "plan.docx");
            using (var document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
                document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("Rozkład")))));

            // A document with only a paragraph has no tables, which is reported as a validation
            // failure when rows are read.
            Assert.Throws<SytarixValidationFailException>(() => VDataValidator.OpenFile(path).GetAllRows());
        }
    }
}
