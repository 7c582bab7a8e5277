/*
 * Tests opening older .xls and .doc plans, which are read from a .docx or .xlsx copy in a
 * "Converted" folder beside the source. When no up-to-date copy exists, OpenFile runs
 * tools/ofc.exe from the current directory. OpenWithConverter fakes that tool with a shell script
 * in a fresh working directory, so each test controls whether conversion can start, what it writes
 * and when.
 */
using System;
using System.Diagnostics;
using System.IO;
using ExcelConverterRunner;
using Xunit;

namespace ConverterTests
{
    public class OldFormatTests
    {
        [Fact]
        public void OldWorkbookIsReadFromItsConvertedCopy()
        {
            var folder = PlanFiles.NewFolder();
            // The source is written before the copy, so the copy is newer and is expected to be
            // read as it is, with no converter run.
            File.WriteAllText(Path.Combine(folder, "plan.xls"), "stary format");
            Directory.CreateDirectory(Path.Combine(folder, "Converted"));
            PlanFiles.Excel(Path.Combine(folder, "Converted", "plan.xlsx"),
                new[] { new[] { "Przedmiot", "Chemia" } },
                new[] { new[] { "Temat" }, new[] { "Wiązania" } });

            var validator = VDataValidator.OpenFile(Path.Combine(folder, "plan.xls"));

            Assert.Equal("Wiązania", Assert.Single(validator.GetAllRows()).Zagadnienie);
            Assert.Equal("Chemia", validator.GetBookInfo().Zajecia);
        }

        [Fact]
        public void ConverterThatCannotStartIsReportedAsIOException()
        {
            var folder = PlanFiles.NewFolder();
            File.WriteAllText(Path.Combine(folder, "plan.doc"), "stary format");

            // With no tools/ofc.exe present, the failure to start the converter is expected as an
            // IOException asking for a .docx or .xlsx file.
            var exception = Assert.Throws<IOException>(() => OpenWithConverter(Path.Combine(folder, "plan.doc"), null));
            Assert.Equal("Należy wskazać plik .docx lub .xlsx", exception.Message);
        }

        [Fact]
        public void ConverterThatHasAlreadyExitedLeavesTheConvertedFileOpen()
        {
            var folder = PlanFiles.NewFolder();
            File.WriteAllText(Path.Combine(folder, "plan.doc"), "stary format");
            PlanFiles.Word(Path.Combine(folder, "gotowy.docx"), new[] { new[] { "1", "Wydawca", "Nowa Era" } }, new[] { new[] { "Temat" } });

            // The script creates the copy and exits at once, and OpenFile is still expected to
            // find and read it.
            var validator = OpenWithConverter(Path.Combine(folder, "plan.doc"),
                "mkdir '" + folder + "/Converted' && mv '" + folder + "/gotowy.docx' '" + folder + "/Converted/plan.docx'");

            Assert.Equal("Nowa Era", validator.GetBookInfo().Wydawca);
        }

        [Fact]
        public void OutdatedConvertedCopyIsConvertedAgainAndReadOnlyWhenWhole()
        {
            var folder = PlanFiles.NewFolder();
            var converted = Path.Combine(folder, "Converted", "plan.docx");
            File.WriteAllText(Path.Combine(folder, "plan.doc"), "stary format");
            Directory.CreateDirectory(Path.Combine(folder, "Converted"));
            PlanFiles.Word(converted, new[] { new[] { "1", "Wydawca", "Stara Era" } }, new[] { new[] { "Temat" } });
            // Dating the copy one hour before the source marks it as outdated, which forces a new
            // conversion.
            File.SetLastWriteTimeUtc(converted, File.GetLastWriteTimeUtc(Path.Combine(folder, "plan.doc")).AddHours(-1));
            PlanFiles.Word(Path.Combine(folder, "gotowy.docx"), new[] { new[] { "1", "Wydawca", "Nowa Era" } }, new[] { new[] { "Temat" } });

            // The script first writes a 100-byte fragment, waits a second, then writes the whole
            // file. Expecting the new publisher shows that the partial copy is not what gets read.
            var validator = OpenWithConverter(Path.Combine(folder, "plan.doc"), "cd '" + folder + "' && head -c 100 gotowy.docx > Converted/plan.docx"
                + " && sleep 1 && cat gotowy.docx > Converted/plan.docx");

            Assert.Equal("Nowa Era", validator.GetBookInfo().Wydawca);
        }

        /// <summary>
        /// Opens the file from a working directory whose tools/ofc.exe runs the given shell line,
        /// or that has no converter when the line is null.
        /// </summary>
        private static VDataValidator OpenWithConverter(string path, string converter)
        {
            var workingDirectory = PlanFiles.NewFolder();
            Directory.CreateDirectory(Path.Combine(workingDirectory, "tools"));
            if (converter != null)
            {
                var tool = Path.Combine(workingDirectory, "tools", "ofc.exe");
                // The shebang makes the system run the file as a shell script despite its .exe
                // name, and chmod then makes it executable.
                File.WriteAllText(tool, "#!/bin/sh\n" + converter + "\n");
                Process.Start("chmod", "+x " + tool).WaitForExit();
            }
            var previous = Environment.CurrentDirectory;
            // The current directory is process-wide, so it is restored in finally even when
            // OpenFile throws, leaving other tests unaffected.
            Environment.CurrentDirectory = workingDirectory;
            try
            {
                return VDataValidator.OpenFile(path);
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }
}
