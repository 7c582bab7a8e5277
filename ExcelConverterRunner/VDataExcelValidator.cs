/*
 * Reads a teaching-plan workbook through EPPlus. A topics sheet becomes a list of Tematy rows, and
 * an information sheet becomes one Informacje record. Construction only loads the regex tables.
 * GetAllRows first maps the header cells in row 1 to column keys, then walks the data rows and
 * routes each cell through AddTopicAttribute, which parses numbers, lesson ranges and Roman
 * numerals into the row. GetBookInfo finds labels on the information sheet by pattern, reads the
 * cell to their right and passes it to AddInfoAttribute, which overwrites, keeps or merges
 * repeated values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using OfficeOpenXml;

namespace ExcelConverterRunner
{

    public class VDataExcelValidator : VDataValidator
    {

        /// <summary>
        /// Maps a 1-based column index to a key from columnNamePatterns; it is rebuilt by each
        /// GetAllRows call.
        /// </summary>
        private Dictionary<int, String> _columnsAddress;
        private readonly ExcelWorkbook _xlsWorkbook;

        #region XlsValidationFields
        /// <summary>
        /// Header detection scans columns 1 to 15 only, because the loop stops before this value.
        /// </summary>
        const int INT_MAX_DETECTED_COL = 16;
        /// <summary>
        /// Maps a column key to a header regex. The keys are the case labels that AddTopicAttribute
        /// switches on, so a new key needs a matching case, or its cells fall to the default and
        /// are dropped.
        /// </summary>
        Dictionary<string, string> columnNamePatterns;
        /// <summary>
        /// Maps a field key to a fixed cell address for GetInfo; it stays null unless
        /// AddCellAddresses has run.
        /// </summary>
        Dictionary<string, string> cellAddresses;
        /// <summary>
        /// Maps a field key to a label regex for GetInfoWithPatterns; every key must be handled in
        /// AddInfoAttribute, whose default case throws.
        /// </summary>
        Dictionary<string, string> cellNamePatterns;
        #endregion

        /// <summary>
        /// Keeps only the workbook; sheets are looked up later, on each call.
        /// </summary>
        public VDataExcelValidator(ExcelPackage package) {
            _xlsWorkbook = package.Workbook;
             AddColumnNamePatterns();
             AddInfoCellPatterns();
        }

        private void AddCellAddresses()
        {
            cellAddresses = new Dictionary<string, string>();
            cellAddresses.Add("Nazwa_rozkladu", "B2");
            cellAddresses.Add("Numer_dopuszczenia", "B6");
            cellAddresses.Add("Zajecia", "D4");
            cellAddresses.Add("Nazwa_programu_nauczania", "B11");
            cellAddresses.Add("Autorzy", "B12");
            cellAddresses.Add("Wydawca", "B4");
            cellAddresses.Add("Rodzaj_szkoly", "D9");
        }

        private void AddInfoCellPatterns()
        {
            cellNamePatterns = new Dictionary<string, string>();
            // Patterns are anchored, so a label must be the whole cell text: "Tytuł" matches here,
            // but "Tytuł programu nauczania" matches only the _tytul entry.
            cellNamePatterns.Add("Nazwa_rozkladu", @"^(Tytu[lł][\s]*)$");
            cellNamePatterns.Add("Numer_dopuszczenia", @"^(Nr\sdopuszczenia\spo.*)$");
            cellNamePatterns.Add("Zajecia", @"^(Przedmiot[\s]*)$");
            cellNamePatterns.Add("Nazwa_programu_nauczania_opis", @"^(Opis\sprogramu\snauczania[\s]*)$");
            cellNamePatterns.Add("Nazwa_programu_nauczania_tytul", @"^(Tytu[lł]\sprogramu\snauczania[\s]*)$");
            cellNamePatterns.Add("Autorzy", @"^(Autor(zy){0,1}[\s]*)$");
            cellNamePatterns.Add("Wydawca", @"^(Wydawca[\s]*)$");
            cellNamePatterns.Add("Rodzaj_szkoly", @"^(Etap\snauczania[\s]*)$");
        }

        private void AddColumnNamePatterns()
        {
            columnNamePatterns = new Dictionary<string, string>();
            columnNamePatterns.Add("Poziom", @"^(Poziom[\s]*)$");
            columnNamePatterns.Add("Nr_tematu", @"^(Nr\stematu[\s]*)$");
            columnNamePatterns.Add("Nr_porzadkowy_lekcji", @"^(Nr\sporządkowy\slekcji[\s]*)$");
            columnNamePatterns.Add("Rodzaj_lekcji", @"^(Rodzaj\slekcji[\s]*)$");
            columnNamePatterns.Add("Temat", @"^(Temat[\s]*)$");
            columnNamePatterns.Add("Dzial", @"^(Dzia[łl][\s]*)$");
            columnNamePatterns.Add("Podrozdzial", @"^(Podrozdzia[łl][\s]*)$");
            columnNamePatterns.Add("Temat_z_podstawy_programowej", @"^(Temat\sz\spodstawy\sprogramowej[\s]*)$");
            // Unlike most patterns, this one and Okres accept any text after the keyword, for
            // example "Liczba godzin (razem)".
            columnNamePatterns.Add("Liczba_godzin", @"^(Liczba\sgodzin[\s]*.*)$");
            columnNamePatterns.Add("Semestr", @"^(Semestr[\s]*)$");
            columnNamePatterns.Add("Okres_klasyfikacyjny", @"^(Okres[\s]*.*)$");
            columnNamePatterns.Add("Tresc_nauczania", @"^(Tre[sś][cć][\s]*)$"); 
        }

        public override LinkedList<Tematy> GetAllRows()
        {
            LinkedList<Tematy> tematy = new LinkedList<Tematy>();
            // Picks the first sheet whose name contains T or t followed by one of the letters e,
            // m, a or t, for example "Tematy".
            ExcelWorksheet worksheet = GetWorksheet(@"(T|t)[emat]");
            _columnsAddress = GenerateColumnAddresses(worksheet);
            // Row 1 holds the headers, so data starts on row 2. Reading stops at the first row
            // whose columns 1 to 4 are all empty, even if later rows hold data.
            int pos = 2;

            while (worksheet.Cells[pos, 1].Value != null || worksheet.Cells[pos, 2].Value != null 
                || worksheet.Cells[pos, 3].Value != null || worksheet.Cells[pos, 4].Value != null)
            {
                Tematy topic = new Tematy();
                // Only columns whose header matched are read; the topic's other fields keep their
                // defaults.
                foreach (KeyValuePair<int, string> addr in _columnsAddress)
                {
                    AddTopicAttribute(addr.Value, worksheet.Cells[pos, addr.Key].Text, ref topic);
                }
                // Liczba_godzin leaves -1 when it finds no usable count, and a reversed lesson
                // range such as "5-3" also gives 3 - 5 + 1 = -1; Math.Abs turns both into 1.
                topic.Godziny = Math.Abs(topic.Godziny);
                tematy.AddLast(topic);
                pos++;
            }
            return tematy;
        }

    
        protected override void AddTopicAttribute(string column, string value, ref Tematy topic)
        {
            switch (column)
            {
                case "Poziom":
                    // Takes the first run of digits, so "Klasa 2a" gives 2, and a digit run too
                    // long for int gives 0. Text without digits, such as "III", goes through the
                    // Roman numeral conversion.
                    var match = Regex.Match(value, "[0-9]+");
                    int classNumber;
                    if (match.Success) {topic.Klasa = int.TryParse(match.Value,out classNumber)? classNumber:0;}
                    else
                        topic.Klasa = TryChangeToArabianNumber(value);
                    break;
                case "Nr_tematu":
                    // Uses the same digit rule as Poziom but has no Roman fallback, so a cell
                    // without digits gives 0.
                    match = Regex.Match(value, "[0-9]+");
                    int number;
                    topic.Nr = match.Success? int.TryParse(match.Value, out number)? number:0:0;
                    break;
                case "Temat":
                    topic.Zagadnienie = value ?? "";
                    break;
                case "Dzial":
                    // Empty cells add nothing. Department and subsection are joined into one
                    // Kategoria with ", " in the order their columns are visited, for example
                    // "Liczby, Ułamki".
                    if (string.IsNullOrEmpty(value)) return;
                    if (!string.IsNullOrEmpty(topic.Kategoria))
                        topic.Kategoria += ", " + value;
                    else
                        topic.Kategoria = value;
                    break;
                case "Podrozdzial":
                    if (string.IsNullOrEmpty(value)) return;
                    if (!string.IsNullOrEmpty(topic.Kategoria))
                        topic.Kategoria += ", " + value;
                    else
                        topic.Kategoria = value; 
                    break;
                case "Nr_porzadkowy_lekcji":
                    // A positive count already set by another column is kept, so this column fills
                    // Godziny only when nothing positive is there yet.
                    if (topic.Godziny > 0)
                        return;
                    // A range counts both ends: "3 - 5" splits into "3 " and " 5", which int.Parse
                    // accepts with their spaces, giving 5 - 3 + 1 = 3 lessons. A single number
                    // counts as one lesson, and no number as zero.
                    match = Regex.Match(value, @"[0-9]+[\s]*-[\s]*[0-9]+");
                    if (match.Success)
                    {
                        string[] strArr = Regex.Split(match.Value, "-");
                        if (strArr.Length != 2)
                            return;
                        topic.Godziny = int.Parse(strArr[1]) - int.Parse(strArr[0]) + 1;
                    }
                    else
                    {
                        match = Regex.Match(value, "[0-9]+");
                        int hours;
                        topic.Godziny = match.Success ? int.TryParse(match.Value, out hours)? 1:0 : 0;
                    }
                    break;

                case "Liczba_godzin":
                    if(!string.IsNullOrEmpty(value))
                    {
                        // Takes the first digit run, so "4 h" gives 4. With no digits the match
                        // value is empty, TryParse fails and -1 is stored.
                        match = Regex.Match(value, @"[0-9]+");
                        int h;
                        topic.Godziny = int.TryParse(match.Value,out h)? h:-1;
                    }
                    else
                        topic.Godziny = (topic.Godziny > 0)? topic.Godziny:-1;
                    break;

                case "Tresc_nauczania":
                    topic.Tresc = value;
                    break;

                case "Okres_klasyfikacyjny":
                    // The column is recognised so that it can claim its header, but its value is
                    // not stored.
                    break;
                case "Semestr":
                    // Parsed like Poziom: the first digit run, or else a Roman numeral, so "II"
                    // gives 2.
                    match = Regex.Match(value, "[0-9]+");
                    if (match.Success)
                    {
                        int nr;
                        topic.Semestr = int.TryParse(match.Value,out nr)? nr:0;
                    }
                    else
                        topic.Semestr = TryChangeToArabianNumber(value);
                    break;            
                default:
                    break;
            }
        }

    
    /// <summary>
    /// For each key, the first header cell in row 1 that matches wins, and a key with no match gets
    /// no column. If two keys matched the same cell, Add would throw ArgumentException on the
    /// duplicate index.
    /// </summary>
    private Dictionary<int, String> GenerateColumnAddresses(ExcelWorksheet topics) {
        Dictionary<int, String> colAddresses = new Dictionary<int, string>();
        foreach (KeyValuePair<string, string> col in columnNamePatterns)
        {
            for(int i=1;i < INT_MAX_DETECTED_COL; i++)
            {
                if (Regex.IsMatch(topics.Cells[1, i].Text, col.Value))
                {
                    colAddresses.Add(i, col.Key);
                    break;
                }
            }
               
        }
        return colAddresses;
    }

    


    private ExcelWorksheet GetWorksheet(string namePatternRegexp)
        {
            // Sheets are tried in workbook order and the first name match is returned; if none
            // matches, the method throws.
            foreach (ExcelWorksheet worksheet in _xlsWorkbook.Worksheets)
            {
                if (Regex.IsMatch(worksheet.Name, namePatternRegexp))
                    return worksheet;
            }
            throw new SytarixValidationFailException("Nie znaleziono arkusza!");
        }


        public override Informacje GetBookInfo()
        {
            ExcelWorksheet info = GetWorksheet("^(I|i)[nformacje]");
            // Label search is used whenever the pattern table exists, and the constructor builds
            // it; the fixed-address path applies only when the table is null.
            return cellNamePatterns != null? this.GetInfoWithPatterns(info) : this.GetInfo(info);
        }

        private Informacje GetInfoWithPatterns(ExcelWorksheet info)
        {
            Informacje informacje = new Informacje();
            // Labels are searched in A1:F20; since columns A to F are single letters, the first
            // character of an address is its whole column.
            ExcelRange range = info.Cells[1, 1, 20, 6];
            string valueAddress="";
            string parsedInfo="";
            foreach (KeyValuePair<string, string> entry in cellNamePatterns)
            {

                // Every matching cell is used, not just the first. A label found twice calls
                // AddInfoAttribute twice, and that method decides whether to overwrite, keep or
                // merge.
                foreach(ExcelRangeBase cell in range)
                {
                    if (cell.Value != null && Regex.IsMatch(cell.Value.ToString(), entry.Value))
                    {
                        // The value comes from the cell to the right on the same row, so a label
                        // at A6 is read from B6; an empty value cell gives empty text.
                        valueAddress = NextLetter(cell.Address[0].ToString()) + cell.Address.Substring(1);
                        parsedInfo = info.Cells[valueAddress].Value != null ? info.Cells[valueAddress].Value.ToString() : "";

                        AddInfoAttribute(entry.Key, parsedInfo, ref informacje);
                    }
                }
            }

            return informacje;
        }


        private int TryChangeToArabianNumber(String liczba)
        {
            var dict = new Dictionary<char, int>();
            dict.Add('M', 1000);
            dict.Add('D', 500);
            dict.Add('C', 100);
            dict.Add('L', 50);
            dict.Add('X', 10);
            dict.Add('V', 5);
            dict.Add('I', 1);
            int x = 0;
            if (!String.IsNullOrEmpty(liczba))
            {
                // Upper-casing lets lower-case numerals such as "iv" count.
                liczba = liczba.ToUpper();
                for (int i = 1; i < liczba.Length; i++)
                {
                    if (dict.ContainsKey(liczba[i - 1]) && dict.ContainsKey(liczba[i]))
                    {
                        if (dict[liczba[i - 1]] < dict[liczba[i]]) x -= dict[liczba[i - 1]];
                        else x += dict[liczba[i - 1]];
                    }
                }
                if (dict.ContainsKey(liczba[liczba.Length - 1])) 
                    x += dict[liczba[liczba.Length - 1]];
            }
            return x;
        }


        private String NextLetter(string s)
        {
            // Returns the letter after a single column letter, so "A" gives "B"; input not found
            // in the alphabet gives "A".
            s = s.ToUpper();
            string abc = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int index = abc.IndexOf(s);
            if (index < abc.Length && index >= 0)
            {
                return abc[index + 1].ToString();
            }
            return "A";

        }

        private Informacje GetInfo(ExcelWorksheet worksheet)
        {
            Informacje information = new Informacje();
            // Reads the displayed text at each fixed address and passes it to AddInfoAttribute
            // under that address's key.
            foreach (KeyValuePair<string, string> entry in cellAddresses)
            {
                string value = worksheet.Cells[entry.Value].First().Text;
                AddInfoAttribute(entry.Key, value, ref information);
            }

            return information;
        }

        /// <summary>
        /// Routes one labelled value into the record. Plain fields are overwritten, so the last
        /// match wins. The three program-name keys fill NazwaProgramu only while it is blank, so
        /// the first non-blank value is kept. An unknown key throws.
        /// </summary>
        protected override void AddInfoAttribute(string name, string value, ref Informacje info)
        {
            switch (name)
            {
                case "Nazwa_rozkladu":
                    info.NazwaRozkladu = value;
                    break;
                case "Numer_dopuszczenia":
                    info.NumerProgramu = value;
                    break;
                case "Zajecia":
                    info.Zajecia = value;
                    break;
                case "Nazwa_programu_nauczania_opis":
                    if(String.IsNullOrWhiteSpace(info.NazwaProgramu))
                     {
                         info.NazwaProgramu = value;
                     }
                    break;
                case "Nazwa_programu_nauczania_tytul":
                    if(String.IsNullOrWhiteSpace(info.NazwaProgramu))
                     {
                         info.NazwaProgramu = value;
                     }
                    break;
                case "Nazwa_programu_nauczania":
                    if(String.IsNullOrWhiteSpace(info.NazwaProgramu))
                     {
                         info.NazwaProgramu = value;
                     }
                    break;
                case "Autorzy":
                    if (String.IsNullOrEmpty(info.Autorzy))
                    {
                        info.Autorzy = value;
                    }
                    else
                    {
                        // Merges author lists without duplicates: a new name is appended only when
                        // it neither contains nor is contained in an existing one, and is not
                        // appended already; an empty name is contained in any. Names are not
                        // trimmed, so " Kowalski" and "Kowalski" are compared as written.
                        String[] existingAuthors = info.Autorzy.Split(',');
                        String[] newAuthors = value.Split(',');
                        String autorzy = "";
                        foreach (var s in newAuthors)
                        {
                            bool contains = false;
                            foreach (var s1 in existingAuthors)
                            {
                                if (s1.Contains(s) || s.Contains(s1) || autorzy.Contains(s))
                                    contains = true;
                            }
                            if (!contains)
                                autorzy += ", " + s;
                        }
                        info.Autorzy += autorzy;
                    }
                    break;
                case "Wydawca":
                    info.Wydawca = value ;
                    break;
                case "Rodzaj_szkoly":
                    // The stage text is stored as a school type, not as written.
                    info.RodzajSzkoly = this.RodzajSzkoly(value);
                    break;
                default:
                    throw new SytarixValidationFailException("Nie znaleziono dopasowania!");
            }
        }

        /// <summary>
        /// Maps an education stage written as a Roman numeral to a school type. The text must equal
        /// "I", "II", "III" or "IV" exactly, so "ii" or "II " give empty text.
        /// </summary>
        private String RodzajSzkoly(String s)
        {
            String kat = "";
            switch (s)
            {
                case "I":
                case "II":
                    kat = "Szkoła podstawowa";
                    break;
                case "III":
                    kat = "Gimnazjum";
                    break;
                case "IV":
                    kat = "Ponadgimnazjalna";
                    break;
            }
            return kat;
        }
    }
}
