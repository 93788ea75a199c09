using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ExcelDataReader;

namespace ImageFileGenerator
{
    /// <summary>
    /// Reads the first worksheet of an .xlsx or .xls file and says which cells feed which channel
    /// and column of the image, and how their numbers are to be read.
    /// </summary>
    public class ImportExcelForm : Form
    {
        /// <summary>
        /// The sheet's cells and their number formats, row by row; row 1 of the sheet is entry 0.
        /// </summary>
        private List<object[]> sheetValues = new List<object[]>();
        private List<string[]> sheetFormats = new List<string[]>();
        private bool validFile = false;
        private int lastRow = 0;
        private int channelCount = 4;
        private ImgEditPrefs interpretPrefs = new ImgEditPrefs();

        private System.ComponentModel.IContainer components = null;

        public ImportExcelForm()
        {
            InitializeComponent();
            comboSync.SelectedIndex = 0;
            comboFreq.SelectedIndex = 0;
            comboAmpl.SelectedIndex = 0;
            comboPhase.SelectedIndex = 0;
            comboStartOffset.SelectedIndex = 0;

            gridStartCells.Rows.Add(4);
            for (int i = 0; i < 4; i++)
                gridStartCells.Rows[i].HeaderCell.Value = "Ch " + i.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gridStartCells.EndEdit();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel Files (*.xlsx;*.xls)|*.xlsx;*.xls|All Files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
                readSheet(dlg.FileName);
        }

        /// <summary>
        /// Reads the first worksheet into memory. A file that can't be read leaves ValidFile false
        /// and says why under the file box.
        /// </summary>
        internal void readSheet(String fileName)
        {
            txtFileName.Text = fileName;
            sheetValues.Clear();
            sheetFormats.Clear();
            validFile = false;
            lastRow = 0;

            try
            {
                using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        string[] formats = new string[reader.FieldCount];

                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            values[i] = reader.GetValue(i);
                            formats[i] = reader.GetNumberFormatString(i);

                            if (values[i] != null)
                                lastRow = sheetValues.Count + 1;
                        }

                        sheetValues.Add(values);
                        sheetFormats.Add(formats);
                    }

                    lblSheet.Text = "Sheet \"" + reader.Name + "\": " + lastRow.ToString() + " rows";
                }

                validFile = true;
            }
            catch (Exception ex)
            {
                lblSheet.Text = "Can't read this file: " + ex.Message;
            }
        }

        /// <summary>
        /// Write-only. Start cells of channels beyond it can't be typed.
        /// </summary>
        public int ChannelCount
        {
            set
            {
                channelCount = value;

                for (int i = 0; i < 4; i++)
                {
                    gridStartCells.Rows[i].ReadOnly = (i >= channelCount);
                    gridStartCells.Rows[i].DefaultCellStyle.BackColor = (i >= channelCount) ?
                        System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
                }
            }
        }

        public bool ValidFile
        {
            get { return validFile; }
        }

        /// <summary>
        /// The sheet's last used row, numbered as in cell references.
        /// </summary>
        public int LastRow
        {
            get { return lastRow; }
        }

        /// <summary>
        /// Whether column col (0 sync, 1 frequency, 2 amplitude, 3 phase) of channel grid is
        /// imported, and the start cell typed for it. An empty cell means not imported.
        /// </summary>
        public bool ImportEnable(int grid, int col, out String cell)
        {
            cell = (String)gridStartCells[col, grid].Value;

            return (grid < channelCount) && !String.IsNullOrWhiteSpace(cell);
        }

        /// <summary>
        /// "B2" gives row 2 and sheet column 2. Returns false for text that isn't a cell
        /// reference.
        /// </summary>
        public bool getCellReference(String cell, out int row, out int chan)
        {
            Match m = Regex.Match(cell, "^\\s*([A-Za-z]{1,3})([0-9]+)\\s*$");
            row = 0;
            chan = 0;

            if (!m.Success)
                return false;

            foreach (char c in m.Groups[1].Value.ToUpper())
                chan = chan * 26 + (c - 'A' + 1);

            return Int32.TryParse(m.Groups[2].Value, out row) && (row >= 1);
        }

        /// <summary>
        /// The texts of sheet column chan from row to lastRow; an empty cell gives "". With
        /// percent, a cell formatted as a percentage gives its value times 100, so 50% comes as
        /// "50".
        /// </summary>
        public List<String> getCellList(int row, int lastRow, int chan, bool percent)
        {
            List<String> cells = new List<String>();

            for (int r = row; r <= lastRow; r++)
            {
                object value = null;
                String format = null;

                if (r <= sheetValues.Count && chan <= sheetValues[r - 1].Length)
                {
                    value = sheetValues[r - 1][chan - 1];
                    format = sheetFormats[r - 1][chan - 1];
                }

                if (percent && (value is double) && (format != null) && format.Contains("%"))
                    value = (double)value * 100.0;

                cells.Add(Convert.ToString(value, CultureInfo.InvariantCulture));
            }

            return cells;
        }

        public int PointsToImport
        {
            get { return (int)numPoints.Value; }
        }

        /// <summary>
        /// One column feeds all channels in turn.
        /// </summary>
        public bool Interleaved
        {
            get { return checkInterleaved.Checked; }
        }

        /// <summary>
        /// The channel of the first interleaved cell.
        /// </summary>
        public int getStartOffset
        {
            get { return comboStartOffset.SelectedIndex; }
        }

        /// <summary>
        /// Add to the image's points instead of replacing them.
        /// </summary>
        public bool getAppendState
        {
            get { return checkAppend.Checked; }
        }

        /// <summary>
        /// How the sheet's numbers are to be read, in the choices of ImgEditPrefs.
        /// </summary>
        public ImgEditPrefs getInterpretPrefs()
        {
            interpretPrefs.syncPref = comboSync.SelectedIndex;
            interpretPrefs.freqPref = comboFreq.SelectedIndex;
            interpretPrefs.amplPref = comboAmpl.SelectedIndex;
            interpretPrefs.phasePref = comboPhase.SelectedIndex;

            return interpretPrefs;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblSheet = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridStartCells = new System.Windows.Forms.DataGridView();
            this.colSync = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmpl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboSync = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFreq = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboAmpl = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboPhase = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.numPoints = new System.Windows.Forms.NumericUpDown();
            this.checkInterleaved = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboStartOffset = new System.Windows.Forms.ComboBox();
            this.checkAppend = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStartCells)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(50, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(340, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(396, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblSheet
            // 
            this.lblSheet.AutoSize = true;
            this.lblSheet.Location = new System.Drawing.Point(47, 38);
            this.lblSheet.Name = "lblSheet";
            this.lblSheet.Size = new System.Drawing.Size(80, 13);
            this.lblSheet.TabIndex = 3;
            this.lblSheet.Text = "No file chosen";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridStartCells);
            this.groupBox1.Location = new System.Drawing.Point(12, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(459, 150);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Start Cells (empty: not imported)";
            // 
            // gridStartCells
            // 
            this.gridStartCells.AllowUserToAddRows = false;
            this.gridStartCells.AllowUserToDeleteRows = false;
            this.gridStartCells.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridStartCells.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStartCells.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSync,
            this.colFreq,
            this.colAmpl,
            this.colPhase});
            this.gridStartCells.Location = new System.Drawing.Point(10, 19);
            this.gridStartCells.Name = "gridStartCells";
            this.gridStartCells.RowHeadersWidth = 60;
            this.gridStartCells.Size = new System.Drawing.Size(439, 120);
            this.gridStartCells.TabIndex = 0;
            // 
            // colSync
            // 
            this.colSync.HeaderText = "Sync Data";
            this.colSync.Name = "colSync";
            this.colSync.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFreq
            // 
            this.colFreq.HeaderText = "Frequency";
            this.colFreq.Name = "colFreq";
            this.colFreq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAmpl
            // 
            this.colAmpl.HeaderText = "Amplitude";
            this.colAmpl.Name = "colAmpl";
            this.colAmpl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPhase
            // 
            this.colPhase.HeaderText = "Phase";
            this.colPhase.Name = "colPhase";
            this.colPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboSync);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboFreq);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboAmpl);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboPhase);
            this.groupBox2.Location = new System.Drawing.Point(12, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(459, 78);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sheet Values Are";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sync";
            // 
            // comboSync
            // 
            this.comboSync.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSync.FormattingEnabled = true;
            this.comboSync.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal"});
            this.comboSync.Location = new System.Drawing.Point(80, 19);
            this.comboSync.Name = "comboSync";
            this.comboSync.Size = new System.Drawing.Size(130, 21);
            this.comboSync.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(235, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Frequency";
            // 
            // comboFreq
            // 
            this.comboFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFreq.FormattingEnabled = true;
            this.comboFreq.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "MHz"});
            this.comboFreq.Location = new System.Drawing.Point(310, 19);
            this.comboFreq.Name = "comboFreq";
            this.comboFreq.Size = new System.Drawing.Size(130, 21);
            this.comboFreq.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Amplitude";
            // 
            // comboAmpl
            // 
            this.comboAmpl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAmpl.FormattingEnabled = true;
            this.comboAmpl.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "Percent",
            "deciBels"});
            this.comboAmpl.Location = new System.Drawing.Point(80, 46);
            this.comboAmpl.Name = "comboAmpl";
            this.comboAmpl.Size = new System.Drawing.Size(130, 21);
            this.comboAmpl.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(235, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Phase";
            // 
            // comboPhase
            // 
            this.comboPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPhase.FormattingEnabled = true;
            this.comboPhase.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "Degrees"});
            this.comboPhase.Location = new System.Drawing.Point(310, 46);
            this.comboPhase.Name = "comboPhase";
            this.comboPhase.Size = new System.Drawing.Size(130, 21);
            this.comboPhase.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 306);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "Points to Import";
            // 
            // numPoints
            // 
            this.numPoints.Location = new System.Drawing.Point(110, 304);
            this.numPoints.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.numPoints.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPoints.Name = "numPoints";
            this.numPoints.Size = new System.Drawing.Size(90, 20);
            this.numPoints.TabIndex = 7;
            this.numPoints.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // checkInterleaved
            // 
            this.checkInterleaved.AutoSize = true;
            this.checkInterleaved.Location = new System.Drawing.Point(15, 334);
            this.checkInterleaved.Name = "checkInterleaved";
            this.checkInterleaved.Size = new System.Drawing.Size(226, 17);
            this.checkInterleaved.TabIndex = 8;
            this.checkInterleaved.Text = "Interleaved (channel 0\'s cells feed all channels)";
            this.checkInterleaved.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(290, 335);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Start Offset";
            // 
            // comboStartOffset
            // 
            this.comboStartOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStartOffset.FormattingEnabled = true;
            this.comboStartOffset.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.comboStartOffset.Location = new System.Drawing.Point(381, 332);
            this.comboStartOffset.Name = "comboStartOffset";
            this.comboStartOffset.Size = new System.Drawing.Size(90, 21);
            this.comboStartOffset.TabIndex = 10;
            // 
            // checkAppend
            // 
            this.checkAppend.AutoSize = true;
            this.checkAppend.Location = new System.Drawing.Point(15, 360);
            this.checkAppend.Name = "checkAppend";
            this.checkAppend.Size = new System.Drawing.Size(330, 17);
            this.checkAppend.TabIndex = 11;
            this.checkAppend.Text = "Append (insert at the selected rows, else add at the end)";
            this.checkAppend.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(315, 390);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(396, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ImportExcelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 425);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkAppend);
            this.Controls.Add(this.comboStartOffset);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkInterleaved);
            this.Controls.Add(this.numPoints);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblSheet);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportExcelForm";
            this.Text = "Import Data";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStartCells)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblSheet;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView gridStartCells;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSync;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmpl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhase;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboSync;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboFreq;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboAmpl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboPhase;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numPoints;
        private System.Windows.Forms.CheckBox checkInterleaved;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboStartOffset;
        private System.Windows.Forms.CheckBox checkAppend;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
