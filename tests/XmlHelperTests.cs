/*
 * Checks that VXmlHelper validates its document against whatever schema the caller adds to
 * Document.Schemas.
 */
using System.IO;
using System.Xml;
using ExcelConverterRunner;
using Xunit;

namespace ConverterTests
{
    public class XmlHelperTests
    {
        /// <summary>
        /// Only klasa is typed, as xs:positiveInteger; anyAttribute with skip lets every other
        /// attribute pass unchecked.
        /// </summary>
        private const string Schema =
            "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">"
            + "<xs:element name=\"ROZKLAD_MATERIALU\"><xs:complexType><xs:sequence>"
            + "<xs:element name=\"PROGRAM_NAUCZANIA\"><xs:complexType><xs:sequence><xs:element name=\"SZKOLA\" type=\"xs:string\" /></xs:sequence>"
            + "<xs:anyAttribute processContents=\"skip\" /></xs:complexType></xs:element>"
            + "<xs:element name=\"TEMAT\" minOccurs=\"0\" maxOccurs=\"unbounded\"><xs:complexType>"
            + "<xs:attribute name=\"klasa\" type=\"xs:positiveInteger\" /><xs:anyAttribute processContents=\"skip\" /></xs:complexType></xs:element>"
            + "</xs:sequence><xs:anyAttribute processContents=\"skip\" /></xs:complexType></xs:element>"
            + "</xs:schema>";

        [Fact]
        public void ValidationReportsErrorsAgainstTheCallersSchema()
        {
            var xmlHelper = new VXmlHelper(new Informacje { NazwaRozkladu = "Rozkład", RodzajSzkoly = "Gimnazjum" });
            xmlHelper.AppendRow(new Tematy { Klasa = 1, Zagadnienie = "Temat" });
            xmlHelper.Document.Schemas.Add(null, XmlReader.Create(new StringReader(Schema)));

            // With every row valid the result is false. Once a row has klasa 0, which is not a
            // positive integer, it becomes true, so true reports errors.
            Assert.False(xmlHelper.ValidateXmlFile());

            xmlHelper.AppendRow(new Tematy { Klasa = 0, Zagadnienie = "Bez klasy" });
            Assert.True(xmlHelper.ValidateXmlFile());
        }
    }
}
