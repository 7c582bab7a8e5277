/*
 * Tests reading Excel plans. Each test writes a workbook with PlanFiles and opens it with
 * VDataValidator.OpenFile. It then checks the topic rows and programme details that come back, or
 * the XML that VXmlHelper builds from them. Sheets and columns are matched by their header text,
 * so the tests vary names, order, blank cells and number formats to pin down how each value is
 * derived.
 */
using System.IO;
using System.Linq;
using System.Xml;
using ExcelConverterRunner;
using Xunit;

namespace ConverterTests
{
    public class ExcelPlanTests
    {
        /// <summary>
        /// Returns its rows unchanged; it only lets an information sheet be written inline as label
        /// and value pairs.
        /// </summary>
        private static string[][] Info(params string[][] rows)
        {
            return rows;
        }

        private static string Plan(string[][] info, params string[][] topics)
        {
            // Each call writes to a new temporary folder, so no two tests share a file.
            return PlanFiles.Excel(Path.Combine(PlanFiles.NewFolder(), "plan.xlsx"), info, topics);
        }

        private static Tematy[] Topics(params string[][] sheet)
        {
            // Uses an empty information sheet, so only the topics sheet affects the result.
            return VDataValidator.OpenFile(Plan(Info(), sheet)).GetAllRows().ToArray();
        }

        private static Informacje BookInfo(params string[][] info)
        {
            // A topics sheet with only a header row leaves the information labels as the only
            // thing under test.
            return VDataValidator.OpenFile(Plan(info, new[] { "Temat" })).GetBookInfo();
        }

        [Fact]
        public void ExcelPlanIsConvertedAndSavedAsXml()
        {
            var path = Plan(Info(
                    new[] { "Tytuł", "Rozkład matematyki" },
                    new[] { "Nr dopuszczenia podręcznika", "DKW-4014-1/99" },
                    new[] { "Przedmiot", "Matematyka" },
                    new[] { "Tytuł programu nauczania", "Matematyka z plusem" },
                    new[] { "Autorzy", "Jan Kowalski" },
                    new[] { "Wydawca", "GWO" },
                    new[] { "Etap nauczania", "III" }),
                new[] { "Poziom", "Nr tematu", "Nr porządkowy lekcji", "Temat", "Dział", "Podrozdział", "Liczba godzin", "Semestr", "Treść" },
                new[] { "II", "1", "1 - 2", "Liczby całkowite", "Algebra", "Równania", "", "I", "Dodawanie" },
                new[] { "3", "2", "3", "Ułamki", "Arytmetyka", "", "4", "2", "" });

            var validator = VDataValidator.OpenFile(path);
            var rows = validator.GetAllRows();
            var xmlHelper = new VXmlHelper(validator.GetBookInfo());
            xmlHelper.AddRows(rows);
            // Saving under another extension and loading it back makes the assertion check what
            // reached the disk, not just the in-memory document.
            var saved = Path.ChangeExtension(path, "rozkład");
            xmlHelper.Document.Save(saved);

            var document = new XmlDocument();
            document.Load(saved);
            // Traced from the rows: Poziom "II" gives klasa 2 and semester "I" gives 1. The range
            // "1 - 2" with no hours gives godziny 2. Dział and Podrozdział join as "Algebra,
            // Równania", and stage "III" gives the school type Gimnazjum.
            Assert.Equal(
                "<ROZKLAD_MATERIALU nazwa_rozkladu=\"Rozkład matematyki\">"
                + "<PROGRAM_NAUCZANIA nr_programu=\"DKW-4014-1/99\" zajecia=\"Matematyka\" nazwa_programu=\"Matematyka z plusem\" autorzy=\"Jan Kowalski\" wydawca=\"GWO\"><SZKOLA>Gimnazjum</SZKOLA></PROGRAM_NAUCZANIA>"
                + "<TEMAT klasa=\"2\" semestr=\"1\" nr=\"1\" zagadnienie=\"Liczby całkowite\" kategoria=\"Algebra, Równania\" tresc=\"Dodawanie\" godziny=\"2\" />"
                + "<TEMAT klasa=\"3\" semestr=\"2\" nr=\"2\" zagadnienie=\"Ułamki\" kategoria=\"Arytmetyka\" tresc=\"\" godziny=\"4\" />"
                + "</ROZKLAD_MATERIALU>",
                document.DocumentElement.OuterXml);
        }

        [Fact]
        public void SheetsAndColumnsAreFoundByNamePatterns()
        {
            // The topics sheet is named "tematy lekcji" rather than "Tematy", the hours header
            // carries extra text, and "Dzial" lacks its diacritic, yet all of them are expected to
            // be recognised.
            var path = PlanFiles.Excel(Path.Combine(PlanFiles.NewFolder(), "plan.xlsx"),
                new[] { new[] { "Wydawca", "WSiP" } },
                new[]
                {
                    new[] { "Temat z podstawy programowej", "Temat", "Liczba godzin (45 min)", "Dzial" },
                    new[] { "PP 1", "Potęgi", "2", "Algebra" },
                    new[] { "", "", "", "" },
                    new[] { "PP 2", "Pierwiastki", "1", "Algebra" }
                },
                "tematy lekcji");

            var validator = VDataValidator.OpenFile(path);
            // Only one topic is expected, because the blank row ends the reading and the row after
            // it is not returned. The "Temat z podstawy programowej" column is not taken as the
            // topic.
            var topic = Assert.Single(validator.GetAllRows());
            Assert.Equal("Potęgi", topic.Zagadnienie);
            Assert.Equal(2, topic.Godziny);
            Assert.Equal("Algebra", topic.Kategoria);
            Assert.Equal("WSiP", validator.GetBookInfo().Wydawca);
        }

        [Fact]
        public void LevelsAndTermsAcceptArabicOrRomanNumerals()
        {
            var topics = Topics(
                new[] { "Poziom", "Semestr", "Temat" },
                new[] { "XIV", "iv", "A" },
                new[] { "klasa 2", "brak", "B" });

            // Roman numerals are read in either case: "XIV" gives 14 and "iv" gives 4. "klasa 2"
            // gives its digit 2, and "brak", which holds no numeral, gives 0.
            Assert.Equal(new[] { 14, 2 }, topics.Select(t => t.Klasa));
            Assert.Equal(new[] { 4, 0 }, topics.Select(t => t.Semestr));
        }

        [Fact]
        public void HoursComeFromLessonRangeUnlessGivenInTheirOwnColumn()
        {
            var topics = Topics(
                new[] { "Nr porządkowy lekcji", "Liczba godzin", "Temat" },
                new[] { "5 - 7", "", "A" },
                new[] { "4", "", "B" },
                new[] { "1-2", "5 godz.", "C" },
                new[] { "", "brak", "D" });

            // Traced: "5 - 7" counts 7 - 5 + 1 = 3 lessons and a single lesson "4" counts 1. An
            // explicit "5 godz." overrides the range "1-2", and an empty range with unreadable
            // hours falls back to 1.
            Assert.Equal(new[] { 3, 1, 5, 1 }, topics.Select(t => t.Godziny));
        }

        [Fact]
        public void RepeatedInfoLabelsMergeAuthorsAndKeepTheFirstProgrammeName()
        {
            // Authors under both labels are merged: a name already present is dropped and each new
            // one is appended after ", ". The programme name is expected to come from the "Opis
            // programu nauczania" row.
            var info = BookInfo(
                new[] { "Tytuł programu nauczania", "Tytuł" },
                new[] { "Opis programu nauczania", "Opis" },
                new[] { "Autorzy", "Kowalski,Nowak" },
                new[] { "Autor", "Nowak,Zieliński" });

            Assert.Equal("Opis", info.NazwaProgramu);
            Assert.Equal("Kowalski,Nowak, Zieliński", info.Autorzy);
        }

        [Fact]
        public void EducationStageGivesTheSchoolType()
        {
            Assert.Equal("Szkoła podstawowa", BookInfo(new[] { "Etap nauczania", "I" }).RodzajSzkoly);
            Assert.Equal("Ponadgimnazjalna", BookInfo(new[] { "Etap nauczania", "IV" }).RodzajSzkoly);
            Assert.Equal("", BookInfo(new[] { "Etap nauczania", "V" }).RodzajSzkoly);
        }

        [Fact]
        public void UnsupportedFilesAndMissingSheetsAreReported()
        {
            var text = Path.Combine(PlanFiles.NewFolder(), "plan.txt");
            File.WriteAllText(text, "plan");
            // An extension the reader does not handle is reported as a FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => VDataValidator.OpenFile(text));

            var path = PlanFiles.Excel(Path.Combine(PlanFiles.NewFolder(), "plan.xlsx"), Info(), new[] { new[] { "Temat" } }, "Arkusz");
            // Opening succeeds; the missing topics sheet is reported only when rows are read.
            var exception = Assert.Throws<SytarixValidationFailException>(() => VDataValidator.OpenFile(path).GetAllRows());
            Assert.Equal("Nie znaleziono arkusza!", exception.Message);
        }
    }
}
