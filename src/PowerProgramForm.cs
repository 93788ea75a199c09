/*
 * A modal dialog that turns a two-column grid of typed values into a list of imgPoint. The caller
 * must assign setPrefs before showing it, because both the column headings and the parsing on OK
 * depend on those preferences. On OK, every row that is not blank goes through
 * obvaToCellFormatter.formatCellContents (selector 1 for frequency, 2 for amplitude) and is stored
 * through the imgPoint property that matches the chosen unit. The caller then reads numPowerPts,
 * getPowerFreq, getPowerAmpl and getInterpType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    /// <summary>
    /// Takes the AOD power table: one row per frequency with the amplitude wanted there, typed in
    /// the editor's display preferences, and the interpolation between the rows.
    /// </summary>
    public class PowerProgramForm : Form
    {
        /// <summary>
        /// Null until setPrefs is assigned. btnOK_Click reads freqPref and amplPref from it, so OK
        /// pressed before setPrefs throws.
        /// </summary>
        private ImgEditPrefs prefs;
        private obvaToCellFormatter fmt = new obvaToCellFormatter();
        /// <summary>
        /// The table's rows read on OK, frequency and amplitude raw in channel 0.
        /// </summary>
        private List<imgPoint> powerPts = new List<imgPoint>();

        private System.ComponentModel.IContainer components = null;

        public PowerProgramForm()
        {
            InitializeComponent();
            // Starts on Linear, so getInterpType returns 0 unless the user picks Cubic Spline.
            comboInterp.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads every row that isn't blank in the preferences given, as
        /// ImageEditForm.parseCellContents reads a cell.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            uint val;
            double dblVal;

            // Commits the cell still being edited; without it, a value typed into the current cell
            // would be missing from Cells[].Value.
            dataGridPower.EndEdit();
            // Each OK rebuilds the list from scratch, so an earlier read from a reused dialog is
            // not appended to.
            powerPts.Clear();

            // The grid's empty new-row placeholder has null cells and is dropped by the blank test
            // below.
            foreach (DataGridViewRow row in dataGridPower.Rows)
            {
                String freq = (String)row.Cells[0].Value;
                String ampl = (String)row.Cells[1].Value;

                // Only rows with both cells blank are skipped; a row with one filled cell still
                // yields a point, with the blank text passed to the formatter.
                if (String.IsNullOrWhiteSpace(freq) && String.IsNullOrWhiteSpace(ampl))
                    continue;

                imgPoint p = new imgPoint();

                // The formatter fills both outputs, and the preference decides which one is used:
                // freqPref 2 stores the double through FrequencyMHz, and any other value stores
                // the uint word.
                fmt.formatCellContents(prefs, freq, 1, out val, out dblVal);
                if (prefs.freqPref == 2)
                    p.FrequencyMHz = dblVal;
                else
                    p.Frequency = val;

                fmt.formatCellContents(prefs, ampl, 2, out val, out dblVal);
                // amplPref 2 stores the double as a percentage and 3 as dB; any other value stores
                // the uint word.
                switch (prefs.amplPref)
                {
                    case 2: p.AmplitudePct = dblVal; break;
                    case 3: p.AmplitudeDB = dblVal; break;
                    default: p.Amplitude = val; break;
                }

                powerPts.Add(p);
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Write-only. The units the table is typed in; the column headings show them.
        /// </summary>
        public ImgEditPrefs setPrefs
        {
            set
            {
                prefs = value;
                // Same selectors, 1 and 2, that btnOK_Click passes to the formatter, so the
                // headings name the units the cells are parsed in.
                colFreq.HeaderText = "Frequency (" + prefs.getPrefString(1) + ")";
                colAmpl.HeaderText = "Amplitude (" + prefs.getPrefString(2) + ")";
            }
        }

        /// <summary>
        /// Zero until OK is pressed; after Cancel it still counts the rows from any earlier OK.
        /// </summary>
        public int numPowerPts
        {
            get { return powerPts.Count; }
        }

        /// <summary>
        /// The raw frequency word of row i.
        /// </summary>
        public uint getPowerFreq(int i)
        {
            // i must lie in 0 to numPowerPts - 1, or the list throws ArgumentOutOfRangeException.
            return powerPts[i].Frequency;
        }

        /// <summary>
        /// The raw amplitude, 0 to 1023, of row i.
        /// </summary>
        public uint getPowerAmpl(int i)
        {
            return powerPts[i].Amplitude;
        }

        /// <summary>
        /// 0 linear, 1 cubic spline.
        /// </summary>
        public int getInterpType
        {
            get { return comboInterp.SelectedIndex; }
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
            this.dataGridPower = new System.Windows.Forms.DataGridView();
            this.colFreq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmpl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.comboInterp = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPower)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridPower
            // 
            this.dataGridPower.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridPower.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridPower.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFreq,
            this.colAmpl});
            this.dataGridPower.Location = new System.Drawing.Point(12, 12);
            this.dataGridPower.Name = "dataGridPower";
            this.dataGridPower.Size = new System.Drawing.Size(306, 250);
            this.dataGridPower.TabIndex = 0;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 275);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Interpolation";
            // 
            // comboInterp
            // 
            this.comboInterp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInterp.FormattingEnabled = true;
            this.comboInterp.Items.AddRange(new object[] {
            "Linear",
            "Cubic Spline"});
            this.comboInterp.Location = new System.Drawing.Point(98, 272);
            this.comboInterp.Name = "comboInterp";
            this.comboInterp.Size = new System.Drawing.Size(220, 21);
            this.comboInterp.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 305);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(243, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PowerProgramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboInterp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridPower);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PowerProgramForm";
            this.Text = "AOD Power Programming";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridPower)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView dataGridPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFreq;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmpl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboInterp;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
