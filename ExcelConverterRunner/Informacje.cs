/*
 * Holds the descriptive fields of one teaching plan, which the validators fill in and the XML
 * builder writes out as attributes.
 */
namespace ExcelConverterRunner
{
    public struct Informacje
    {
        public string NumerProgramu { get; set; }
        public string Zajecia { get; set; }
        public string NazwaProgramu { get; set; }
        public string Autorzy { get; set; }
        public string Wydawca { get; set; }
        public string RodzajSzkoly { get; set; }
        public string NazwaRozkladu { get; set; }
    }
}
