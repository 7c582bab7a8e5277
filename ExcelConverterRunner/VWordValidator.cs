/*
 * Reads a Word document through Open XML. The first table holds name and value pairs, which
 * GetBookInfo maps into an Informacje. The second table holds topics, which GetAllRows turns into
 * one Tematy per row after its header. The constructor fills the header regex patterns, which
 * GenerateColumnAddresses needs before any row is read. Header cells are matched to column keys
 * once, and each data cell is then routed by its position to AddTopicAttribute, which parses the
 * text into the matching field.
 */
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using System.Linq;

namespace ExcelConverterRunner
{

	public class VWordValidator : VDataValidator
	{
		WordprocessingDocument _plik;

		/// <summary>
		/// Maps each column key to the regex its header text must match. The keys are the same
		/// strings that AddTopicAttribute switches on.
		/// </summary>
		Dictionary<String, String> columnNamePatterns;
		

		public VWordValidator(WordprocessingDocument document)
		{
			_plik = document;
			AddColumnNamePatterns();
		}

		private void AddColumnNamePatterns()
		{
			columnNamePatterns = new Dictionary<String, String>();
			columnNamePatterns.Add("Lp", @"^(L.*p.*)$");
			columnNamePatterns.Add("Dział", @"^(Dzia[łl].*)$");
			columnNamePatterns.Add("Temat", @"^(Temat.*)$");
			columnNamePatterns.Add("Liczba_godzin", @"^(Liczba\sgodzin.*)$");
			columnNamePatterns.Add("Klasa", @"^(Klasa[\s]*)$");
			columnNamePatterns.Add("Semestr", @"^(Semestr[\s]*)$");
			columnNamePatterns.Add("Okres_klasyfikacyjny", @"^(Okres.*)$");
			columnNamePatterns.Add("Tresc_nauczania", @"^(Tre[sś][cć].*)$");
		}

		

		/// <summary>
		/// GenerateColumnAddresses runs first, so a document with fewer than two tables fails with
		/// SytarixValidationFailException before the table lookup below; that lookup's First() then
		/// always finds a table.
		/// </summary>
		public override LinkedList<Tematy> GetAllRows()
		{
			LinkedList<Tematy> rtn = new LinkedList<Tematy>();
			// Each entry matches one header cell. Headers that fit no pattern add an empty entry,
			// so entry i is always paired with cell i.
			List<string> requiredColumns = GenerateColumnAddresses();
			//Table
			var table = _plik.MainDocumentPart.Document.Body.ChildElements.OfType<Table>().Skip(1).First();
			//Row
			var rows = table.ChildElements.OfType<TableRow>().Skip(1);
			// Every row after the header becomes one Tematy. Cells beyond the number of header
			// cells are never read.
			foreach (var row in rows)
			{//Rows
				Tematy topic = new Tematy();
				var cells = row.ChildElements.OfType<TableCell>();
				for (int i = 0; i < requiredColumns.Count; i++)
				{//Cells
					// A row with fewer cells than headers throws here, because First()
					// fails on an empty sequence.
					var cell = cells.Skip(i).First();
					// Cells are handled left to right. When two columns write the same field, such
					// as Lp and Liczba_godzin both setting Godziny, the value from the column
					// further right is kept.
					AddTopicAttribute(requiredColumns[i], cell.InnerText, ref topic);
				}
				rtn.AddLast(topic);
			}
			return rtn;
		}

		/// <summary>
		/// Tematy is a struct, so it is passed by ref for the assignments to reach the caller's
		/// copy. Text with no digits leaves the numeric fields at 0.
		/// </summary>
		protected override void AddTopicAttribute(string column, string value, ref Tematy topic)
		{
			switch (column)
			{
				case "Lp":
					// A range such as "5-7" gives Nr 5 and Godziny 7 - 5 + 1 = 3. A single number
					// such as "12" gives Nr 12 and Godziny 1. Only the first matching digit group
					// in the text counts.
					var match = Regex.Match(value, @"[0-9]+-[0-9]+");
					if (match.Success)
					{
						string[] split = Regex.Split(match.Value, "-");
						if (split.Length != 2)
							break;
						topic.Godziny = int.Parse(split[1]) - int.Parse(split[0])+1;
						topic.Nr = int.Parse(split[0]);
						break;
					}
					match = Regex.Match(value, @"[0-9]+");
					if (match.Success)
					{
						int rowNr;
						topic.Nr = int.TryParse(match.Value, out rowNr) ? rowNr : 0;
						topic.Godziny = 1;
						break;
					}
					break;

				case "Dział":
					topic.Kategoria = value;
					break;

				case "Temat":
					topic.Zagadnienie = value;
					break;

				case "Liczba_godzin":
					match = Regex.Match(value, @"[0-9]+");
					int hours;
					topic.Godziny = match.Success ? (int.TryParse(match.Value, out hours) ? hours : 0) : 0;
					break;

				case "Klasa":
					match = Regex.Match(value, @"[0-9]+");
					int klasa;
					topic.Klasa = match.Success ? (int.TryParse(match.Value, out klasa) ? klasa : 0) : 0;
					break;

				case "Semestr":
					match = Regex.Match(value, @"[0-9]+");
					int sem;
					topic.Semestr = match.Success ? (int.TryParse(match.Value, out sem) ? sem : 0) : 0;
					break;

				case "Okres_klasyfikacyjny":
					match = Regex.Match(value, @"[0-9]+");
					int period;
					// The classification period is also stored in Semestr, so when both columns
					// are present the one further right wins.
					topic.Semestr = match.Success ? (int.TryParse(match.Value, out period) ? period : 0) : 0;
					break;

				case "Tresc_nauczania":
					topic.Tresc = value;
					break;

				default: break;
			}
		}

		private List<String> GenerateColumnAddresses()
		{
			List<String> rtn = new List<String>();
			//Table
			var table = _plik.MainDocumentPart.Document.Body.ChildElements.OfType<Table>().Skip(1).FirstOrDefault();
			if (table == null) throw new SytarixValidationFailException();
			//Header row
			var headerRow = table.ChildElements.First<TableRow>();
			foreach (var headerCell in headerRow.ChildElements.OfType<TableCell>())
			{
				var headerText = headerCell.InnerText;
				rtn.Add("");
				foreach (var kvp in columnNamePatterns)
				{
					// The first pattern that matches sets the key for this cell, and the search
					// stops there.
					if (Regex.IsMatch(headerText, kvp.Value))
					{
						rtn[rtn.Count - 1] = kvp.Key;
						break;
					}
				}
			}
			return rtn;
		}

		public override Informacje GetBookInfo()
		{
			Informacje rtn = new Informacje();
			Table table = _plik.MainDocumentPart.Document.Body.ChildElements.First<Table>();
			foreach(var row in table.ChildElements.OfType<TableRow>())
			{
				// The name and the value are the last two cells, after an optional number cell. A
				// row with fewer than two cells throws.
				var cells = row.ChildElements.OfType<TableCell>().ToList();
				// The name cell is the second to last cell and the value cell is the last,
				// whatever comes before them.
				AddInfoAttribute(cells[cells.Count - 2].InnerText, cells[cells.Count - 1].InnerText, ref rtn);
			}
			return rtn;
		}

		protected override void AddInfoAttribute(string name, string value, ref Informacje info)
		{
			// Names must equal the cell text exactly, including case and spacing. Unknown names
			// are ignored, and both programme number labels fill the same field.
			switch (name)
			{
				case "Nazwa zajęć edukacyjnych":
					info.Zajecia = value;
					break;

				case "Numer dopuszczenia programu nauczania lub numer dopuszczenia podręcznika (jeżeli program nie ma numeru)":
				case "Numer dopuszczenia programu nauczania":

					info.NumerProgramu = value;
					break;

				case "Nazwa programu nauczania":
					info.NazwaProgramu = value;
					break;

				case "Nazwa rozkładu materiału":
					info.NazwaRozkladu = value;
					break;

				case "Autor programu nauczania":
					info.Autorzy = value;
					break;

				case "Wydawca":
					info.Wydawca = value;
					break;

				case "Rodzaj szkoły":
					info.RodzajSzkoly = value;
					break;


				default:
					break;
			}
		}
	}


	/// <summary>
	/// Fields that a row never sets stay null for strings and 0 for numbers.
	/// </summary>
	public struct Tematy
	{
		public int Klasa { get; set; }
		public int Semestr { get; set; }
		public int Nr { get; set; }
		public string Zagadnienie { get; set; }
		public string Kategoria { get; set; }
		public string Tresc { get; set; }
		public int Godziny { get; set; }
	}
}
