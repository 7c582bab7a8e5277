/*
 * Builds the output XML for one teaching plan in memory. The constructor writes the declaration
 * and a ROZKLAD_MATERIALU root holding the plan title. It then adds a PROGRAM_NAUCZANIA child with
 * the book fields and a SZKOLA element. AddRows or AppendRow then append one TEMAT element per
 * topic under the root, after that child. ValidateXmlFile runs the document's schema validation
 * and records any reported error in a flag.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Schema;

namespace ExcelConverterRunner
{
    public class VXmlHelper
    {

        private XmlDocument _document;
        private bool _xmlFileErrors;


        public XmlDocument Document
        {
            get { return _document; }
        }
        

        public VXmlHelper(Informacje informacje)
        {
            _document = new XmlDocument();
            _document.AppendChild(_document.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            // The root must be created first, because AddFirstElement appends under
            // DocumentElement only when one exists.
            InitRootNode(ref informacje);
            AddFirstElement(ref informacje);
        }
        private void InitRootNode(ref Informacje informacje)
        {
            XmlElement el = _document.CreateElement("ROZKLAD_MATERIALU");
            el.SetAttribute("nazwa_rozkladu", informacje.NazwaRozkladu);
            _document.AppendChild(el);
        }
        private void AddFirstElement(ref Informacje informacje)
        {
            XmlElement el = _document.CreateElement("PROGRAM_NAUCZANIA");
            el.SetAttribute("nr_programu", informacje.NumerProgramu);
            el.SetAttribute("zajecia", informacje.Zajecia);
            el.SetAttribute("nazwa_programu", informacje.NazwaProgramu);
            el.SetAttribute("autorzy", informacje.Autorzy);
            el.SetAttribute("wydawca", informacje.Wydawca);
            XmlElement szkola = _document.CreateElement("SZKOLA");
            szkola.InnerText = informacje.RodzajSzkoly;
            el.AppendChild(szkola);

            if (_document.DocumentElement != null) _document.DocumentElement.AppendChild(el);
        }

        public void AddRows(LinkedList<Tematy> rows)
        {
            foreach (Tematy temat in rows)
            {
                AppendRow(temat);
            }
        }
          

        public void AppendRow(Tematy dane)
        {
            XmlElement el = _document.CreateElement("TEMAT");
            // Attributes are always written in this order, and numeric fields become text through
            // ToString.
            XmlAttributeCollection xmlAttributes = el.Attributes;
            xmlAttributes.Append(CreateAttribute("klasa", dane.Klasa));
            xmlAttributes.Append(CreateAttribute("semestr", dane.Semestr));
            xmlAttributes.Append(CreateAttribute("nr", dane.Nr));
            xmlAttributes.Append(CreateAttribute("zagadnienie", dane.Zagadnienie));
            xmlAttributes.Append(CreateAttribute("kategoria", dane.Kategoria));
            xmlAttributes.Append(CreateAttribute("tresc", dane.Tresc));
            xmlAttributes.Append(CreateAttribute("godziny", dane.Godziny));
           
            if (_document.DocumentElement != null) _document.DocumentElement.AppendChild(el);
           
        }

        public XmlAttribute CreateAttribute(string name, Object content)
        {
            XmlAttribute xmlAttribute = _document.CreateAttribute(name);
            // A null value leaves the attribute present with empty text rather than omitting it.
            if (content != null)
                xmlAttribute.Value = content.ToString();
            return xmlAttribute;
        }

        /// <summary>
        /// Returns true when any error was reported and false when none was; each error is also
        /// printed to the console.
        /// </summary>
        public bool ValidateXmlFile()
        {
            _xmlFileErrors = false;
            _document.Validate(ValidationCallBack);
            return _xmlFileErrors;
        }

        private void ValidationCallBack(object sender, ValidationEventArgs e)
        {
            Console.WriteLine("Validation Error: {0}", e.Message);
            _xmlFileErrors = true;
        }
    }
}
