/*
 * Lets the user pick a file, convert it with VDataValidator, show the results in two grids and
 * save them as XML. Entering or picking a path enables the Convert button only while that file
 * exists. Converting fills both binding sources, builds a VXmlHelper from them, enables Save and
 * shows the result tabs. Saving writes the helper's Document, so it depends on an earlier
 * successful conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ExcelConverterRunner;

namespace ConvertWordToXml
{
    /// <summary>
    /// Głowna forma programu konwertującego
    /// </summary>
    public partial class ConvertForm : Form
    {
        private VDataValidator _dataValidator;
        /// <summary>
        /// Stays null until a conversion succeeds, which is why SaveXmlButton starts disabled.
        /// </summary>
        private VXmlHelper _xmlHelper;

        public ConvertForm()
        {
            InitializeComponent();
            FileOpenTextBox.Text = string.Empty;
            // File.Exists returns false for the empty path, so Convert starts disabled.
            ConvertButton.Enabled = File.Exists(FileOpenTextBox.Text);
            SaveXmlButton.Enabled = false;
        }

        private void FileOpenHelpButton_Click(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog
                                 {
                                     Filter = "Pliki Excel|*.xlsx|Pliki Word|*.docx|Wszystkie Pliki|*.*",
                                     FilterIndex = 1,
                                     Title = "Wskaż plik do konwersji"
                                 };
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which re-checks whether Convert is enabled.
                // Cancelling the dialog leaves the path unchanged.
                FileOpenTextBox.Text = fileDialog.FileName;
            }
        }

        private void FileOpenTextBox_TextChanged(object sender, EventArgs e)
        {
            ConvertButton.Enabled = File.Exists(FileOpenTextBox.Text);
        }

        private void ConvertButton_Click(object sender, EventArgs e)
        {
            try
            {
                _dataValidator = VDataValidator.OpenFile(FileOpenTextBox.Text);
                // The casts on the next lines require GetAllRows to return a LinkedList<Tematy>
                // and GetBookInfo to return an Informacje. The helper is built from these same
                // objects, so the grids and the XML show the same data.
                tematyBindingSource.DataSource = _dataValidator.GetAllRows();
                programNauczaniaBindingSource.DataSource = _dataValidator.GetBookInfo();
                _xmlHelper = new VXmlHelper((Informacje)programNauczaniaBindingSource.DataSource);
                _xmlHelper.AddRows((LinkedList<Tematy>)tematyBindingSource.DataSource);
                MessageBox.Show("Konwersja danych została zakończona!", "Konwersja danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SaveXmlButton.Enabled = true;
                ResultTabControl.Visible = true;
            }
            catch (FileNotFoundException exc)
            {
                // This clause must stay before the IOException one, because FileNotFoundException
                // derives from IOException. On any caught error, Save keeps its state from the
                // previous conversion.
                MessageBox.Show(exc.Message, "Błąd konwersji pliku!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (SytarixValidationFailException exc)
            {
                MessageBox.Show(exc.Message, "Błąd podczas odczytu danych!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException exc)
            {
                MessageBox.Show(exc.Message, "Błąd podczas odczytu pliku!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Zapisuje dane do pliku XML
        /// </summary>
        private void SaveXmlButton_Click(object sender, EventArgs e)
        {
            var filename = FileOpenTextBox.Text;
            if (filename.Trim() != string.Empty)
            {
                var saveFileDialog = new SaveFileDialog
                                          {
                                              Filter = "Pliki rozkładu programu|*.rozkład|Pliki XML|*.xml|Wszystkie Pliki|*.*",
                                              FilterIndex = 1,
                                              Title = "Zapisz plik danych w formacie XML jako"
                                          };
                var initDir = Path.GetDirectoryName(filename);
                // The directory is applied only when non-empty. For example, "C:\dane\plan.docx"
                // gives "C:\dane".
                if (initDir.Trim() != "")
                {
                    saveFileDialog.InitialDirectory = initDir;
                }
                // For example, "C:\dane\plan.docx" becomes "C:\dane\plan.rozkład" as the suggested
                // name.
                saveFileDialog.FileName = Path.ChangeExtension(filename, "rozkład");
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Writes the document built by the most recent successful conversion, not by
                    // rereading the current path.
                    _xmlHelper.Document.Save(saveFileDialog.FileName);
                    MessageBox.Show("Zapis danych do pliku XML został zakończony!", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
