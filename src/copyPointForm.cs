/*
 * A modal dialog that collects a source and a target channel (0 to 3), a 1-based point range and
 * which of four data kinds to copy, and exposes them through read-only properties once it closes.
 * The caller sets PointCount before showing it, because Load reads that value into the range
 * boxes. OK and Cancel only set DialogResult, which ends the modal display. The caller then reads
 * the properties. The two ValueChanged handlers move each box's bounds as the other changes.
 */
using System;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    /// <summary>
    /// Picks a point range and the columns to copy from one channel to another.
    /// </summary>
    public class copyPointForm : Form
    {
        /// <summary>
        /// Read only in Load, so setting PointCount after the dialog has loaded does not change the
        /// range boxes.
        /// </summary>
        int numPoints = 0;

        private System.ComponentModel.IContainer components = null;

        public copyPointForm()
        {
            InitializeComponent();
            // The combos are drop-down lists holding "0" to "3" in order, so a SelectedIndex is
            // also the channel number. Starting on 0 and 1 gives two different channels by
            // default.
            ChFrom.SelectedIndex = 0;
            ChTo.SelectedIndex = 1;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller reads the
            // properties after that call returns.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Each box caps the other so that From never exceeds To.
        /// </summary>
        private void PtFrom_ValueChanged(object sender, EventArgs e)
        {
            // For example, raising From to 4 makes 4 the lowest value To can take.
            PtTo.Minimum = PtFrom.Value;
        }

        private void PtTo_ValueChanged(object sender, EventArgs e)
        {
            PtFrom.Maximum = PtTo.Value;
        }

        /// <summary>
        /// Each Maximum is set before its Value, because a NumericUpDown throws when Value is
        /// outside Minimum..Maximum.
        /// </summary>
        private void copyPointForm_Load(object sender, EventArgs e)
        {
            PtFrom.Maximum = numPoints;
            PtTo.Maximum = numPoints;
            PtFrom.Minimum = 1;
            PtTo.Minimum = 1;
            PtFrom.Value = 1;
            // With PointCount 5, both boxes range over 1..5 and the whole image is preselected as
            // 1 to 5. Setting PtTo here fires PtTo_ValueChanged, which sets PtFrom.Maximum to 5
            // again.
            PtTo.Value = numPoints;
        }

        /// <summary>
        /// Write-only. It becomes the upper bound of both point boxes on Load.
        /// </summary>
        public int PointCount
        {
            set { numPoints = value; }
        }

        public int ChanFrom
        {
            get { return ChFrom.SelectedIndex; }
        }

        public int ChanTo
        {
            get { return ChTo.SelectedIndex; }
        }

        /// <summary>
        /// 1-based, as the point boxes show them.
        /// </summary>
        public int PointFrom
        {
            get { return (int)PtFrom.Value; }
        }

        public int PointTo
        {
            get { return (int)PtTo.Value; }
        }

        public bool Sync
        {
            // The four flags are independent, so any combination can come back, including none.
            get { return checkSync.Checked; }
        }

        public bool Freq
        {
            get { return checkFreq.Checked; }
        }

        public bool Ampl
        {
            get { return checkAmpl.Checked; }
        }

        public bool Phase
        {
            get { return checkPhase.Checked; }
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ChFrom = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ChTo = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PtFrom = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.PtTo = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkSync = new System.Windows.Forms.CheckBox();
            this.checkFreq = new System.Windows.Forms.CheckBox();
            this.checkAmpl = new System.Windows.Forms.CheckBox();
            this.checkPhase = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PtFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PtTo)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ChFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ChTo);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channels";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // ChFrom
            // 
            this.ChFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChFrom.FormattingEnabled = true;
            this.ChFrom.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.ChFrom.Location = new System.Drawing.Point(62, 23);
            this.ChFrom.Name = "ChFrom";
            this.ChFrom.Size = new System.Drawing.Size(75, 21);
            this.ChFrom.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(171, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "To";
            // 
            // ChTo
            // 
            this.ChTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChTo.FormattingEnabled = true;
            this.ChTo.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.ChTo.Location = new System.Drawing.Point(210, 23);
            this.ChTo.Name = "ChTo";
            this.ChTo.Size = new System.Drawing.Size(75, 21);
            this.ChTo.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.PtFrom);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.PtTo);
            this.groupBox2.Location = new System.Drawing.Point(12, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(304, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Point Range";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "From";
            // 
            // PtFrom
            // 
            this.PtFrom.Location = new System.Drawing.Point(62, 24);
            this.PtFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtFrom.Name = "PtFrom";
            this.PtFrom.Size = new System.Drawing.Size(75, 20);
            this.PtFrom.TabIndex = 1;
            this.PtFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtFrom.ValueChanged += new System.EventHandler(this.PtFrom_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "To";
            // 
            // PtTo
            // 
            this.PtTo.Location = new System.Drawing.Point(210, 24);
            this.PtTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtTo.Name = "PtTo";
            this.PtTo.Size = new System.Drawing.Size(75, 20);
            this.PtTo.TabIndex = 3;
            this.PtTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtTo.ValueChanged += new System.EventHandler(this.PtTo_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkSync);
            this.groupBox3.Controls.Add(this.checkFreq);
            this.groupBox3.Controls.Add(this.checkAmpl);
            this.groupBox3.Controls.Add(this.checkPhase);
            this.groupBox3.Location = new System.Drawing.Point(12, 144);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(304, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data to Copy";
            // 
            // checkSync
            // 
            this.checkSync.AutoSize = true;
            this.checkSync.Location = new System.Drawing.Point(16, 26);
            this.checkSync.Name = "checkSync";
            this.checkSync.Size = new System.Drawing.Size(50, 17);
            this.checkSync.TabIndex = 0;
            this.checkSync.Text = "Sync";
            this.checkSync.UseVisualStyleBackColor = true;
            // 
            // checkFreq
            // 
            this.checkFreq.AutoSize = true;
            this.checkFreq.Location = new System.Drawing.Point(80, 26);
            this.checkFreq.Name = "checkFreq";
            this.checkFreq.Size = new System.Drawing.Size(76, 17);
            this.checkFreq.TabIndex = 1;
            this.checkFreq.Text = "Frequency";
            this.checkFreq.UseVisualStyleBackColor = true;
            // 
            // checkAmpl
            // 
            this.checkAmpl.AutoSize = true;
            this.checkAmpl.Location = new System.Drawing.Point(160, 26);
            this.checkAmpl.Name = "checkAmpl";
            this.checkAmpl.Size = new System.Drawing.Size(72, 17);
            this.checkAmpl.TabIndex = 2;
            this.checkAmpl.Text = "Amplitude";
            this.checkAmpl.UseVisualStyleBackColor = true;
            // 
            // checkPhase
            // 
            this.checkPhase.AutoSize = true;
            this.checkPhase.Location = new System.Drawing.Point(236, 26);
            this.checkPhase.Name = "checkPhase";
            this.checkPhase.Size = new System.Drawing.Size(56, 17);
            this.checkPhase.TabIndex = 3;
            this.checkPhase.Text = "Phase";
            this.checkPhase.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(155, 214);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // copyPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 249);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "copyPointForm";
            this.Text = "Copy Point Data";
            this.Load += new System.EventHandler(this.copyPointForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PtFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PtTo)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ChFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ChTo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown PtFrom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown PtTo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkSync;
        private System.Windows.Forms.CheckBox checkFreq;
        private System.Windows.Forms.CheckBox checkAmpl;
        private System.Windows.Forms.CheckBox checkPhase;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
