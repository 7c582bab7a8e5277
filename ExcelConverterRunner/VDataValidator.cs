/*
 * Opens an input file and returns the matching validator. .xlsx and .xls give a
 * VDataExcelValidator and .docx and .doc a VWordValidator, with the extension compared
 * case-insensitively; any other extension throws FileNotFoundException. Old .xls and .doc files
 * are first converted by running tools\ofc.exe with an ini written to tools\ofc.ini, both relative
 * to the working directory, and the converted copy in a Converted subfolder is opened instead.
 * Subclasses supply the reading through GetBookInfo, GetAllRows and the two attribute hooks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using OfficeOpenXml;

namespace ExcelConverterRunner
{
    public abstract class VDataValidator
    {

        /// <summary>
        /// Static, so each OpenFile call replaces the value left by the previous one.
        /// </summary>
        private static FileInfo fileInfo;

        public abstract Informacje GetBookInfo();

        public abstract LinkedList<Tematy> GetAllRows();

        protected abstract void AddTopicAttribute(string column, string value, ref Tematy topic);

        protected abstract void AddInfoAttribute(string name,string value, ref Informacje info);

        public static VDataValidator OpenFile(string path)
        {
            fileInfo = new FileInfo(path);
            if (fileInfo.Extension.ToLowerInvariant() == ".xlsx" || fileInfo.Extension.ToLowerInvariant() == ".xls") 
            {
               return GetExcelFile(fileInfo);
            }
            if (fileInfo.Extension.ToLowerInvariant() == ".docx" || fileInfo.Extension.ToLowerInvariant() == ".doc")
            {
                return GetWordFile(fileInfo);
            }

            throw new FileNotFoundException("Nie można otworzc pliku:" + fileInfo.FullName);
        }

        private static VDataExcelValidator GetExcelFile(FileInfo fileInfo)
        {
            // An .xls file is swapped for its converted .xlsx copy before EPPlus opens it.
            if (fileInfo.Extension.ToLowerInvariant() == ".xls")
            {
                fileInfo = GenerateNewFormatFiles(fileInfo);
            }
            return new VDataExcelValidator(new ExcelPackage(fileInfo));
        }

       
        
        private static VWordValidator GetWordFile(FileInfo fileInfo)
        {
            if (fileInfo.Extension.ToLowerInvariant() == ".doc")
            {
                fileInfo = GenerateNewFormatFiles(fileInfo);
            }
            // Read from memory, so the program holds no handle on the file.
            return new VWordValidator(WordprocessingDocument.Open(new MemoryStream(File.ReadAllBytes(fileInfo.FullName)), false));
        }

        
        private static void GenerateConverterIniFile(FileInfo fileInfo)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The log path is fixed. The folder entry is the source file's directory, and its
            // subfolders are converted too.
            sb.Append("[Run]\nLogDestinationPath=C:\\OMPM\\OFCLogs\n[FoldersToConvert]\n");
            sb.Append("fldr=" + fileInfo.DirectoryName + "\n");
            sb.Append("ConvertSubfolders=1\n[ConversionInfo]\nSourcePathTemplate=");
            // The source template gets one "*\" per directory segment, and the destination gets
            // "*1\", "*2\" and so on, then Converted. For C:\data\plans that is "*\*\*\" and
            // "*1\*2\*3\Converted", which matches the Converted subfolder that
            // GenerateNewFormatFiles looks in.
            string[] pathSegments = fileInfo.DirectoryName.Split('\\');

            for (int i = 0; i < pathSegments.Length; i++)
            {
                sb.Append("*\\");
            }
            sb.Append("\nDestinationPathTemplate=");
            for (int i = 0; i < pathSegments.Length; i++)
            {
                sb.Append("*" + (i + 1) + "\\");
            }
            sb.Append("Converted");

            // Overwrites any previous ini file; the path is relative to the working directory.
            StreamWriter streamWriter = new StreamWriter("tools\\ofc.ini", false);
            streamWriter.Write(sb);
            streamWriter.Close();
        }

        /// <summary>
        /// Returns the converted file for an old-format source, named as the source plus "x" inside
        /// a Converted subfolder; for example, plan.xls gives Converted\plan.xlsx.
        /// </summary>
        private static FileInfo GenerateNewFormatFiles(FileInfo fileInfo)
        {
            // A previously converted copy is reused unless it is older than the source.
            FileInfo check = new FileInfo(fileInfo.DirectoryName + "\\Converted\\" + fileInfo.Name + "x");
            if (!check.Exists || check.LastWriteTimeUtc < fileInfo.LastWriteTimeUtc)
            {
                if (check.Exists) check.Delete();
                GenerateConverterIniFile(fileInfo);
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                try
                {
                    process.StartInfo.FileName = "tools\\ofc.exe";
                    process.StartInfo.Arguments = "tools\\ofc.ini";
                    process.Start();
                }
                catch (Exception)
                {
                    // Any failure to start the conversion tool is reported as an IOException.
                    throw new IOException("Należy wskazać plik .docx lub .xlsx");
                }

                fileInfo = new FileInfo(fileInfo.DirectoryName + "\\Converted\\" + fileInfo.Name + "x");
                int k = 0;
                // Polls every 300 ms; after 33 polls (about 10 seconds) conversion is treated as
                // failed and the tool is stopped. Once the file appears, the tool is waited for, so
                // that it finishes writing the file.
                while (!fileInfo.Exists)
                {
                    k++;
                    System.Threading.Thread.Sleep(300);
                    fileInfo = new FileInfo(fileInfo.FullName);
                    if(k == 33)
                    {
                        if (!process.HasExited) process.Kill();
                        process.Dispose();
                        throw new FileNotFoundException("Nie można otworzyć pliku, zamiana na nowy format nie powiodła się");
                    }
                }
                process.WaitForExit();
                process.Dispose();
            }
            else
            {
                fileInfo = check;
            }

            return fileInfo;
        }
    }


    /// <summary>
    /// Stores its own message text and returns it from Message in place of the base exception's;
    /// the parameterless form uses a general data-mismatch text.
    /// </summary>
    public class SytarixValidationFailException : ApplicationException
    {
        private string message;

        public SytarixValidationFailException()
        {
            this.message = "Nie mozna dopasować danych w pliku, sprawdź ich poprawność.";
        }

        public SytarixValidationFailException(string message)
        {
            this.message = message;
        }

        public override string Message
        {
            get
            {
                return this.message;
            }
        }
    }
}
