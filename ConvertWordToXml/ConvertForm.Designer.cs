namespace ConvertWordToXml
{
    partial class ConvertForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConvertForm));
            this.WordDocFileGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FileOpenHelpButton = new System.Windows.Forms.Button();
            this.FileOpenTextBox = new System.Windows.Forms.TextBox();
            this.HelpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ConvertButton = new System.Windows.Forms.Button();
            this.SaveXmlButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.ResultTabControl = new System.Windows.Forms.TabControl();
            this.ProgramTabPage = new System.Windows.Forms.TabPage();
            this.ProgramDataGridView = new System.Windows.Forms.DataGridView();
            this.ThemesTabPage = new System.Windows.Forms.TabPage();
            this.ThemesDataGridView = new System.Windows.Forms.DataGridView();
            this.numerProgramuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zajeciaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwaProgramuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autorzyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wydawcaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rodzajSzkolyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwaRozkladuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.programNauczaniaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tematyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.klasaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.semestrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zagadnienieDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kategoriaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godzinyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trescDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WordDocFileGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ReportPanel.SuspendLayout();
            this.ResultTabControl.SuspendLayout();
            this.ProgramTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramDataGridView)).BeginInit();
            this.ThemesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThemesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programNauczaniaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tematyBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // WordDocFileGroupBox
            // 
            this.WordDocFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WordDocFileGroupBox.Controls.Add(this.label1);
            this.WordDocFileGroupBox.Controls.Add(this.FileOpenHelpButton);
            this.WordDocFileGroupBox.Controls.Add(this.FileOpenTextBox);
            this.WordDocFileGroupBox.Location = new System.Drawing.Point(12, 12);
            this.WordDocFileGroupBox.Name = "WordDocFileGroupBox";
            this.WordDocFileGroupBox.Size = new System.Drawing.Size(463, 80);
            this.WordDocFileGroupBox.TabIndex = 0;
            this.WordDocFileGroupBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Plik do konwersji:";
            // 
            // FileOpenHelpButton
            // 
            this.FileOpenHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FileOpenHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.FileOpenHelpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FileOpenHelpButton.Location = new System.Drawing.Point(421, 33);
            this.FileOpenHelpButton.Name = "FileOpenHelpButton";
            this.FileOpenHelpButton.Size = new System.Drawing.Size(31, 23);
            this.FileOpenHelpButton.TabIndex = 1;
            this.FileOpenHelpButton.Text = "...";
            this.HelpToolTip.SetToolTip(this.FileOpenHelpButton, "Wskaż nazwę pliku do konwersji");
            this.FileOpenHelpButton.UseVisualStyleBackColor = true;
            this.FileOpenHelpButton.Click += new System.EventHandler(this.FileOpenHelpButton_Click);
            // 
            // FileOpenTextBox
            // 
            this.FileOpenTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FileOpenTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FileOpenTextBox.Location = new System.Drawing.Point(9, 33);
            this.FileOpenTextBox.Name = "FileOpenTextBox";
            this.FileOpenTextBox.Size = new System.Drawing.Size(415, 23);
            this.FileOpenTextBox.TabIndex = 0;
            this.HelpToolTip.SetToolTip(this.FileOpenTextBox, "Wprowadź nazwę pliku do konwersji");
            this.FileOpenTextBox.TextChanged += new System.EventHandler(this.FileOpenTextBox_TextChanged);
            // 
            // ConvertButton
            // 
            this.ConvertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ConvertButton.Image = ((System.Drawing.Image)(resources.GetObject("ConvertButton.Image")));
            this.ConvertButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ConvertButton.Location = new System.Drawing.Point(486, 19);
            this.ConvertButton.Name = "ConvertButton";
            this.ConvertButton.Size = new System.Drawing.Size(75, 73);
            this.ConvertButton.TabIndex = 1;
            this.ConvertButton.Text = "Konwertuj";
            this.ConvertButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.HelpToolTip.SetToolTip(this.ConvertButton, "Uruchom konwersję wskazanego dokumentu");
            this.ConvertButton.UseVisualStyleBackColor = true;
            this.ConvertButton.Click += new System.EventHandler(this.ConvertButton_Click);
            // 
            // SaveXmlButton
            // 
            this.SaveXmlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveXmlButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveXmlButton.Image")));
            this.SaveXmlButton.Location = new System.Drawing.Point(567, 19);
            this.SaveXmlButton.Name = "SaveXmlButton";
            this.SaveXmlButton.Size = new System.Drawing.Size(75, 73);
            this.SaveXmlButton.TabIndex = 2;
            this.SaveXmlButton.Text = "Zapisz";
            this.SaveXmlButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.HelpToolTip.SetToolTip(this.SaveXmlButton, "Zapisz dane w formacie XML");
            this.SaveXmlButton.UseVisualStyleBackColor = true;
            this.SaveXmlButton.Click += new System.EventHandler(this.SaveXmlButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ConvertButton);
            this.panel1.Controls.Add(this.SaveXmlButton);
            this.panel1.Controls.Add(this.WordDocFileGroupBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(649, 104);
            this.panel1.TabIndex = 4;
            // 
            // ReportPanel
            // 
            this.ReportPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReportPanel.BackgroundImage")));
            this.ReportPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ReportPanel.Controls.Add(this.ResultTabControl);
            this.ReportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportPanel.Location = new System.Drawing.Point(0, 104);
            this.ReportPanel.Name = "ReportPanel";
            this.ReportPanel.Size = new System.Drawing.Size(649, 376);
            this.ReportPanel.TabIndex = 3;
            // 
            // ResultTabControl
            // 
            this.ResultTabControl.Controls.Add(this.ProgramTabPage);
            this.ResultTabControl.Controls.Add(this.ThemesTabPage);
            this.ResultTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultTabControl.Location = new System.Drawing.Point(0, 0);
            this.ResultTabControl.Name = "ResultTabControl";
            this.ResultTabControl.SelectedIndex = 0;
            this.ResultTabControl.Size = new System.Drawing.Size(649, 376);
            this.ResultTabControl.TabIndex = 1;
            this.ResultTabControl.Visible = false;
            // 
            // ProgramTabPage
            // 
            this.ProgramTabPage.Controls.Add(this.ProgramDataGridView);
            this.ProgramTabPage.Location = new System.Drawing.Point(4, 22);
            this.ProgramTabPage.Name = "ProgramTabPage";
            this.ProgramTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ProgramTabPage.Size = new System.Drawing.Size(641, 350);
            this.ProgramTabPage.TabIndex = 0;
            this.ProgramTabPage.Text = "Program nauczania";
            this.ProgramTabPage.UseVisualStyleBackColor = true;
            // 
            // ProgramDataGridView
            // 
            this.ProgramDataGridView.AllowUserToAddRows = false;
            this.ProgramDataGridView.AllowUserToDeleteRows = false;
            this.ProgramDataGridView.AutoGenerateColumns = false;
            this.ProgramDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProgramDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numerProgramuDataGridViewTextBoxColumn,
            this.zajeciaDataGridViewTextBoxColumn,
            this.nazwaProgramuDataGridViewTextBoxColumn,
            this.autorzyDataGridViewTextBoxColumn,
            this.wydawcaDataGridViewTextBoxColumn,
            this.rodzajSzkolyDataGridViewTextBoxColumn,
            this.nazwaRozkladuDataGridViewTextBoxColumn});
            this.ProgramDataGridView.DataSource = this.programNauczaniaBindingSource;
            this.ProgramDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgramDataGridView.Location = new System.Drawing.Point(3, 3);
            this.ProgramDataGridView.Name = "ProgramDataGridView";
            this.ProgramDataGridView.ReadOnly = true;
            this.ProgramDataGridView.Size = new System.Drawing.Size(635, 344);
            this.ProgramDataGridView.TabIndex = 0;
            // 
            // ThemesTabPage
            // 
            this.ThemesTabPage.Controls.Add(this.ThemesDataGridView);
            this.ThemesTabPage.Location = new System.Drawing.Point(4, 22);
            this.ThemesTabPage.Name = "ThemesTabPage";
            this.ThemesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ThemesTabPage.Size = new System.Drawing.Size(641, 350);
            this.ThemesTabPage.TabIndex = 1;
            this.ThemesTabPage.Text = "Jednostki rozkładu materiału";
            this.ThemesTabPage.UseVisualStyleBackColor = true;
            // 
            // ThemesDataGridView
            // 
            this.ThemesDataGridView.AllowUserToAddRows = false;
            this.ThemesDataGridView.AllowUserToDeleteRows = false;
            this.ThemesDataGridView.AutoGenerateColumns = false;
            this.ThemesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ThemesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nrDataGridViewTextBoxColumn,
            this.klasaDataGridViewTextBoxColumn,
            this.semestrDataGridViewTextBoxColumn,
            this.zagadnienieDataGridViewTextBoxColumn,
            this.kategoriaDataGridViewTextBoxColumn,
            this.godzinyDataGridViewTextBoxColumn,
            this.trescDataGridViewTextBoxColumn});
            this.ThemesDataGridView.DataSource = this.tematyBindingSource;
            this.ThemesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ThemesDataGridView.Location = new System.Drawing.Point(3, 3);
            this.ThemesDataGridView.Name = "ThemesDataGridView";
            this.ThemesDataGridView.ReadOnly = true;
            this.ThemesDataGridView.Size = new System.Drawing.Size(635, 344);
            this.ThemesDataGridView.TabIndex = 0;
            // 
            // numerProgramuDataGridViewTextBoxColumn
            // 
            this.numerProgramuDataGridViewTextBoxColumn.DataPropertyName = "NumerProgramu";
            this.numerProgramuDataGridViewTextBoxColumn.HeaderText = "Numer Programu";
            this.numerProgramuDataGridViewTextBoxColumn.Name = "numerProgramuDataGridViewTextBoxColumn";
            this.numerProgramuDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // zajeciaDataGridViewTextBoxColumn
            // 
            this.zajeciaDataGridViewTextBoxColumn.DataPropertyName = "Zajecia";
            this.zajeciaDataGridViewTextBoxColumn.HeaderText = "Zajęcia";
            this.zajeciaDataGridViewTextBoxColumn.Name = "zajeciaDataGridViewTextBoxColumn";
            this.zajeciaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazwaProgramuDataGridViewTextBoxColumn
            // 
            this.nazwaProgramuDataGridViewTextBoxColumn.DataPropertyName = "NazwaProgramu";
            this.nazwaProgramuDataGridViewTextBoxColumn.HeaderText = "Nazwa Programu";
            this.nazwaProgramuDataGridViewTextBoxColumn.Name = "nazwaProgramuDataGridViewTextBoxColumn";
            this.nazwaProgramuDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // autorzyDataGridViewTextBoxColumn
            // 
            this.autorzyDataGridViewTextBoxColumn.DataPropertyName = "Autorzy";
            this.autorzyDataGridViewTextBoxColumn.HeaderText = "Autorzy";
            this.autorzyDataGridViewTextBoxColumn.Name = "autorzyDataGridViewTextBoxColumn";
            this.autorzyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wydawcaDataGridViewTextBoxColumn
            // 
            this.wydawcaDataGridViewTextBoxColumn.DataPropertyName = "Wydawca";
            this.wydawcaDataGridViewTextBoxColumn.HeaderText = "Wydawca";
            this.wydawcaDataGridViewTextBoxColumn.Name = "wydawcaDataGridViewTextBoxColumn";
            this.wydawcaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rodzajSzkolyDataGridViewTextBoxColumn
            // 
            this.rodzajSzkolyDataGridViewTextBoxColumn.DataPropertyName = "RodzajSzkoly";
            this.rodzajSzkolyDataGridViewTextBoxColumn.HeaderText = "Rodzaj Szkoły";
            this.rodzajSzkolyDataGridViewTextBoxColumn.Name = "rodzajSzkolyDataGridViewTextBoxColumn";
            this.rodzajSzkolyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazwaRozkladuDataGridViewTextBoxColumn
            // 
            this.nazwaRozkladuDataGridViewTextBoxColumn.DataPropertyName = "NazwaRozkladu";
            this.nazwaRozkladuDataGridViewTextBoxColumn.HeaderText = "Nazwa Rozkładu";
            this.nazwaRozkladuDataGridViewTextBoxColumn.Name = "nazwaRozkladuDataGridViewTextBoxColumn";
            this.nazwaRozkladuDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // programNauczaniaBindingSource
            // 
            this.programNauczaniaBindingSource.DataSource = typeof(ExcelConverterRunner.Informacje);
            // 
            // tematyBindingSource
            // 
            this.tematyBindingSource.DataSource = typeof(ExcelConverterRunner.Tematy);
            // 
            // nrDataGridViewTextBoxColumn
            // 
            this.nrDataGridViewTextBoxColumn.DataPropertyName = "Nr";
            this.nrDataGridViewTextBoxColumn.HeaderText = "Nr";
            this.nrDataGridViewTextBoxColumn.Name = "nrDataGridViewTextBoxColumn";
            this.nrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // klasaDataGridViewTextBoxColumn
            // 
            this.klasaDataGridViewTextBoxColumn.DataPropertyName = "Klasa";
            this.klasaDataGridViewTextBoxColumn.HeaderText = "Klasa";
            this.klasaDataGridViewTextBoxColumn.Name = "klasaDataGridViewTextBoxColumn";
            this.klasaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // semestrDataGridViewTextBoxColumn
            // 
            this.semestrDataGridViewTextBoxColumn.DataPropertyName = "Semestr";
            this.semestrDataGridViewTextBoxColumn.HeaderText = "Semestr";
            this.semestrDataGridViewTextBoxColumn.Name = "semestrDataGridViewTextBoxColumn";
            this.semestrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // zagadnienieDataGridViewTextBoxColumn
            // 
            this.zagadnienieDataGridViewTextBoxColumn.DataPropertyName = "Zagadnienie";
            this.zagadnienieDataGridViewTextBoxColumn.HeaderText = "Zagadnienie";
            this.zagadnienieDataGridViewTextBoxColumn.Name = "zagadnienieDataGridViewTextBoxColumn";
            this.zagadnienieDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // kategoriaDataGridViewTextBoxColumn
            // 
            this.kategoriaDataGridViewTextBoxColumn.DataPropertyName = "Kategoria";
            this.kategoriaDataGridViewTextBoxColumn.HeaderText = "Kategoria";
            this.kategoriaDataGridViewTextBoxColumn.Name = "kategoriaDataGridViewTextBoxColumn";
            this.kategoriaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // godzinyDataGridViewTextBoxColumn
            // 
            this.godzinyDataGridViewTextBoxColumn.DataPropertyName = "Godziny";
            this.godzinyDataGridViewTextBoxColumn.HeaderText = "Godziny";
            this.godzinyDataGridViewTextBoxColumn.Name = "godzinyDataGridViewTextBoxColumn";
            this.godzinyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // trescDataGridViewTextBoxColumn
            // 
            this.trescDataGridViewTextBoxColumn.DataPropertyName = "Tresc";
            this.trescDataGridViewTextBoxColumn.HeaderText = "Treść";
            this.trescDataGridViewTextBoxColumn.Name = "trescDataGridViewTextBoxColumn";
            this.trescDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ConvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 480);
            this.Controls.Add(this.ReportPanel);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConvertForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Konwerter rozkładów materiału";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.WordDocFileGroupBox.ResumeLayout(false);
            this.WordDocFileGroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ReportPanel.ResumeLayout(false);
            this.ResultTabControl.ResumeLayout(false);
            this.ProgramTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProgramDataGridView)).EndInit();
            this.ThemesTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ThemesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programNauczaniaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tematyBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox WordDocFileGroupBox;
        private System.Windows.Forms.Button FileOpenHelpButton;
        private System.Windows.Forms.TextBox FileOpenTextBox;
        private System.Windows.Forms.ToolTip HelpToolTip;
        private System.Windows.Forms.Button ConvertButton;
        private System.Windows.Forms.Button SaveXmlButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource programNauczaniaBindingSource;
        private System.Windows.Forms.BindingSource tematyBindingSource;
        private System.Windows.Forms.Panel ReportPanel;
        private System.Windows.Forms.TabControl ResultTabControl;
        private System.Windows.Forms.TabPage ProgramTabPage;
        private System.Windows.Forms.DataGridView ProgramDataGridView;
        private System.Windows.Forms.TabPage ThemesTabPage;
        private System.Windows.Forms.DataGridView ThemesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn numerProgramuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zajeciaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaProgramuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn autorzyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wydawcaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rodzajSzkolyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaRozkladuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn klasaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn semestrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zagadnienieDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kategoriaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn godzinyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn trescDataGridViewTextBoxColumn;
    }
}
