/*
 * A dialog that collects settings for a generated function: its kind, what it is applied to, which
 * of four channels it affects, up to four text parameters and a range of points. Each control's
 * change handler copies its value into a private field, and the read-only properties return those
 * fields once the caller has shown the dialog and read DialogResult. The caller must set
 * PointCount before the form loads, because Load uses it to bound both point pickers.
 * setParamDisplay relabels, shows and hides the parameter rows to suit the chosen function.
 * Parameter values are returned as raw text and are not parsed or checked here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    public class FuncGenForm : Form
    {
        /// <summary>
        /// Index of the selected comboBoxFunc item, 0 to 4, matching the cases in setParamDisplay;
        /// it is updated only by the selection-changed handler.
        /// </summary>
        int funcChoice = 0;
        int applyParam = 0;
        int numPoints = 0;
        /// <summary>
        /// Point range bounds, 1 up to numPoints, kept in step with the PtFrom and PtTo pickers.
        /// </summary>
        int pointFrom, pointTo;
        bool ch0 = false, ch1 = false, ch2 = false, ch3 = false;
        string startVal, endVal, param3, param4;
        /// <summary>
        /// Unit names indexed by the comboBoxApply selection, one entry for each of its four items;
        /// setUnit can overwrite them for this instance.
        /// </summary>
        string[] units = { "decimal", "hex", "%", "degrees" };

        private System.ComponentModel.IContainer components = null;

        public FuncGenForm()
        {
            InitializeComponent();
        }

        

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void PtFrom_ValueChanged(object sender, EventArgs e)
        {
            // Raising From also raises To's floor, and the To handler caps From at To, so From can
            // never pass To; for example, with To at 50 From stops at 50.
            PtTo.Minimum = PtFrom.Value;
            pointFrom = (int)PtFrom.Value;
        }

        private void PtTo_ValueChanged(object sender, EventArgs e)
        {
            PtFrom.Maximum = PtTo.Value;
            pointTo = (int)PtTo.Value;
        }

        public int PointCount
        {
            // Write-only; it has an effect only if set before the form loads, since Load is the
            // only reader.
            set { numPoints = value; }
        }

        public int PointFrom
        {
            get { return pointFrom; }
        }

        public int PointTo
        {
            get { return pointTo; }
        }

        private void FuncGenForm_Load(object sender, EventArgs e)
        {
            // Both maximums are set before any Value so that PtTo.Value = numPoints stays within
            // range; setting PtTo.Value then fires PtTo_ValueChanged, which caps PtFrom.
            PtFrom.Maximum = numPoints;
            PtTo.Maximum = numPoints;
            PtFrom.Minimum = 1;
            PtTo.Minimum = 1;
            PtFrom.Value = 1;
            PtTo.Value = numPoints;
            // Both fields are read again because ValueChanged does not fire when a value is
            // unchanged, for example when numPoints is 1 and PtTo already holds 1.
            pointFrom = (int)PtFrom.Value;
            pointTo = (int)PtTo.Value;
            // -1 means nothing is selected; choosing item 0 fires SelectedIndexChanged, which
            // fills funcChoice or applyParam.
            if (comboBoxFunc.SelectedIndex == -1)
                comboBoxFunc.SelectedIndex = 0;
            if (comboBoxApply.SelectedIndex == -1)
                comboBoxApply.SelectedIndex = 0;

            labelParam1Units.Text = units[comboBoxApply.SelectedIndex];
            labelParam2Units.Text = units[comboBoxApply.SelectedIndex];

            // Called directly because no selection event fires if the index was already set before
            // Load.
            setParamDisplay(comboBoxFunc.SelectedIndex);
        }


        private void comboBoxFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            funcChoice = comboBoxFunc.SelectedIndex;
            setParamDisplay(funcChoice);
        }
        public int Func
        {
            get { return funcChoice; }
        }

        private void comboBoxApply_SelectedIndexChanged(object sender, EventArgs e)
        {
            applyParam = comboBoxApply.SelectedIndex;
            // Only the first two parameters show units from this table; setParamDisplay fixes the
            // units for rows 3 and 4.
            labelParam1Units.Text = units[comboBoxApply.SelectedIndex];
            labelParam2Units.Text = units[comboBoxApply.SelectedIndex];
        }
        public int Apply
        {
            get { return applyParam; }
        }
        private void checkCh0_CheckedChanged(object sender, EventArgs e)
        {
            ch0 = checkCh0.Checked;
        }

        private void checkCh1_CheckedChanged(object sender, EventArgs e)
        {
            ch1 = checkCh1.Checked;
        }

        private void checkCh2_CheckedChanged(object sender, EventArgs e)
        {
            ch2 = checkCh2.Checked;
        }

        private void checkCh3_CheckedChanged(object sender, EventArgs e)
        {
            ch3 = checkCh3.Checked;
        }
        /// <summary>
        /// Returns the stored checkbox state for numbers 0 to 3 and false for any other number.
        /// </summary>
        public bool Chan(int chNum)
        {
            switch (chNum)
            {
                case 0:
                  return ch0 ;
                case 1:
                 return ch1;
                case 2:
                  return ch2 ;
                case 3:
                  return ch3 ;
            }
           return false;
        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // startVal stays null until the box is edited, so Start returns null if the user never
            // types in it.
            startVal = textBox1.Text;
        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            endVal = textBox2.Text;
        }

        public string Start
        {
            get { return startVal; }
        }

        public string End
        {
            get { return endVal; }
        }
        public string Param3
        {
            get { return param3; }
        }

        public string Param4
        {
            get { return param4; }
        }

        public void setUnit(int channel, string newVal)
        {
            // The label refreshes only on Load or on an Apply selection change, so call this
            // before showing the form; an index outside 0 to 3 throws IndexOutOfRangeException.
            units[channel] = newVal;
        }

        private void setParamDisplay(int function)
        {
            // Cases 0 and 1 show two rows, 2 and 3 show all four, 4 shows three; any other value
            // leaves the display as it was. Hidden text boxes keep their text, so Param3 and
            // Param4 can still return values entered under an earlier function.
            switch(function)
            {
                case 0: //linear fill, 1: log fill
                case 1:
                    labelParam3.Visible = false;
                    labelParam3Units.Visible = false;
                    labelParam4.Visible = false;
                    labelParam4Units.Visible = false;
                    textBox3.Visible = false;
                    textBox4.Visible = false;
                    
                    labelParam1.Text = "Starting Value";
                    labelParam2.Text = "Ending Value";
                    break;
                case 2: //square
                    labelParam3.Visible = true;
                    labelParam3Units.Visible = true;
                    labelParam4.Visible = true;
                    labelParam4Units.Visible = true;
                    textBox3.Visible = true;
                    textBox4.Visible = true;
                    labelParam1.Text = "High Level Value";
                    labelParam2.Text = "Low Level Value";
                    labelParam3.Text = "High Pulse Length";
                    labelParam4.Text = "Low Pulse Length";
                    labelParam3Units.Text = "points";
                    labelParam4Units.Text = "points";
                    break;
                case 3: //sine
                    labelParam3.Visible = true;
                    labelParam3Units.Visible = true;
                    labelParam4.Visible = true;
                    labelParam4Units.Visible = true;
                    textBox3.Visible = true;
                    textBox4.Visible = true;
                    labelParam1.Text = "Max Value";
                    labelParam2.Text = "Min Value";
                    labelParam3.Text = "Cycle Period";
                    labelParam4.Text = "Initial Phase";
                    labelParam3Units.Text = "points";
                    labelParam4Units.Text = "degrees";
                    break;
                case 4: //sawtooth
                    labelParam3.Visible = true;
                    labelParam3Units.Visible = true;
                    labelParam4.Visible = false;
                    labelParam4Units.Visible = false;
                    textBox3.Visible = true;
                    textBox4.Visible = false;
                    labelParam1.Text = "Max Value";
                    labelParam2.Text = "Min Value";
                    labelParam3.Text = "Ramp Period";
                    labelParam3Units.Text = "points";
                    break;
                default: break;
            }
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            // Like the other text fields, param3 is null until textBox3 changes.
            param3 = textBox3.Text;
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            param4 = textBox4.Text;
        }


        protected override void Dispose(bool disposing)
        {
            // components is never assigned in the code shown, so base.Dispose is the step that
            // releases the controls.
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
            this.checkCh3 = new System.Windows.Forms.CheckBox();
            this.checkCh2 = new System.Windows.Forms.CheckBox();
            this.checkCh1 = new System.Windows.Forms.CheckBox();
            this.checkCh0 = new System.Windows.Forms.CheckBox();
            this.comboBoxApply = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFunc = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelParam4Units = new System.Windows.Forms.Label();
            this.labelParam4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.labelParam3Units = new System.Windows.Forms.Label();
            this.labelParam3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.labelParam2Units = new System.Windows.Forms.Label();
            this.labelParam1Units = new System.Windows.Forms.Label();
            this.labelParam2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.labelParam1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PtTo = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.PtFrom = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PtTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PtFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkCh3);
            this.groupBox1.Controls.Add(this.checkCh2);
            this.groupBox1.Controls.Add(this.checkCh1);
            this.groupBox1.Controls.Add(this.checkCh0);
            this.groupBox1.Controls.Add(this.comboBoxApply);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBoxFunc);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Function";
            // 
            // checkCh3
            // 
            this.checkCh3.AutoSize = true;
            this.checkCh3.ForeColor = System.Drawing.Color.Black;
            this.checkCh3.Location = new System.Drawing.Point(197, 100);
            this.checkCh3.Name = "checkCh3";
            this.checkCh3.Size = new System.Drawing.Size(48, 17);
            this.checkCh3.TabIndex = 41;
            this.checkCh3.Text = "Ch 3";
            this.checkCh3.UseVisualStyleBackColor = true;
            this.checkCh3.CheckedChanged += new System.EventHandler(this.checkCh3_CheckedChanged);
            // 
            // checkCh2
            // 
            this.checkCh2.AutoSize = true;
            this.checkCh2.ForeColor = System.Drawing.Color.Black;
            this.checkCh2.Location = new System.Drawing.Point(143, 100);
            this.checkCh2.Name = "checkCh2";
            this.checkCh2.Size = new System.Drawing.Size(48, 17);
            this.checkCh2.TabIndex = 40;
            this.checkCh2.Text = "Ch 2";
            this.checkCh2.UseVisualStyleBackColor = true;
            this.checkCh2.CheckedChanged += new System.EventHandler(this.checkCh2_CheckedChanged);
            // 
            // checkCh1
            // 
            this.checkCh1.AutoSize = true;
            this.checkCh1.ForeColor = System.Drawing.Color.Black;
            this.checkCh1.Location = new System.Drawing.Point(89, 100);
            this.checkCh1.Name = "checkCh1";
            this.checkCh1.Size = new System.Drawing.Size(48, 17);
            this.checkCh1.TabIndex = 39;
            this.checkCh1.Text = "Ch 1";
            this.checkCh1.UseVisualStyleBackColor = true;
            this.checkCh1.CheckedChanged += new System.EventHandler(this.checkCh1_CheckedChanged);
            // 
            // checkCh0
            // 
            this.checkCh0.AutoSize = true;
            this.checkCh0.ForeColor = System.Drawing.Color.Black;
            this.checkCh0.Location = new System.Drawing.Point(35, 100);
            this.checkCh0.Name = "checkCh0";
            this.checkCh0.Size = new System.Drawing.Size(48, 17);
            this.checkCh0.TabIndex = 38;
            this.checkCh0.Text = "Ch 0";
            this.checkCh0.UseVisualStyleBackColor = true;
            this.checkCh0.CheckedChanged += new System.EventHandler(this.checkCh0_CheckedChanged);
            // 
            // comboBoxApply
            // 
            this.comboBoxApply.FormattingEnabled = true;
            this.comboBoxApply.Items.AddRange(new object[] {
            "Sync Data",
            "Frequency",
            "Amplitude",
            "Phase"});
            this.comboBoxApply.Location = new System.Drawing.Point(99, 65);
            this.comboBoxApply.Name = "comboBoxApply";
            this.comboBoxApply.Size = new System.Drawing.Size(186, 21);
            this.comboBoxApply.TabIndex = 3;
            this.comboBoxApply.SelectedIndexChanged += new System.EventHandler(this.comboBoxApply_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Applied to:";
            // 
            // comboBoxFunc
            // 
            this.comboBoxFunc.FormattingEnabled = true;
            this.comboBoxFunc.Items.AddRange(new object[] {
            "Linear Interpolation",
            "Logarithmic Interpolation",
            "Square Wave",
            "Sinusoid",
            "Sawtooth"});
            this.comboBoxFunc.Location = new System.Drawing.Point(29, 30);
            this.comboBoxFunc.Name = "comboBoxFunc";
            this.comboBoxFunc.Size = new System.Drawing.Size(256, 21);
            this.comboBoxFunc.TabIndex = 0;
            this.comboBoxFunc.SelectedIndexChanged += new System.EventHandler(this.comboBoxFunc_SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(126, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(89, 20);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelParam4Units);
            this.groupBox2.Controls.Add(this.labelParam4);
            this.groupBox2.Controls.Add(this.textBox4);
            this.groupBox2.Controls.Add(this.labelParam3Units);
            this.groupBox2.Controls.Add(this.labelParam3);
            this.groupBox2.Controls.Add(this.textBox3);
            this.groupBox2.Controls.Add(this.labelParam2Units);
            this.groupBox2.Controls.Add(this.labelParam1Units);
            this.groupBox2.Controls.Add(this.labelParam2);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.labelParam1);
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Location = new System.Drawing.Point(12, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(304, 227);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parameters";
            // 
            // labelParam4Units
            // 
            this.labelParam4Units.AutoSize = true;
            this.labelParam4Units.Location = new System.Drawing.Point(230, 111);
            this.labelParam4Units.Name = "labelParam4Units";
            this.labelParam4Units.Size = new System.Drawing.Size(29, 13);
            this.labelParam4Units.TabIndex = 12;
            this.labelParam4Units.Text = "units";
            this.labelParam4Units.Visible = false;
            // 
            // labelParam4
            // 
            this.labelParam4.AutoSize = true;
            this.labelParam4.Location = new System.Drawing.Point(26, 111);
            this.labelParam4.Name = "labelParam4";
            this.labelParam4.Size = new System.Drawing.Size(92, 13);
            this.labelParam4.TabIndex = 11;
            this.labelParam4.Text = "Low Pulse Length";
            this.labelParam4.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(126, 108);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(89, 20);
            this.textBox4.TabIndex = 10;
            this.textBox4.Visible = false;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // labelParam3Units
            // 
            this.labelParam3Units.AutoSize = true;
            this.labelParam3Units.Location = new System.Drawing.Point(230, 85);
            this.labelParam3Units.Name = "labelParam3Units";
            this.labelParam3Units.Size = new System.Drawing.Size(29, 13);
            this.labelParam3Units.TabIndex = 9;
            this.labelParam3Units.Text = "units";
            this.labelParam3Units.Visible = false;
            // 
            // labelParam3
            // 
            this.labelParam3.AutoSize = true;
            this.labelParam3.Location = new System.Drawing.Point(26, 85);
            this.labelParam3.Name = "labelParam3";
            this.labelParam3.Size = new System.Drawing.Size(94, 13);
            this.labelParam3.TabIndex = 8;
            this.labelParam3.Text = "High Pulse Length";
            this.labelParam3.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(126, 82);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(89, 20);
            this.textBox3.TabIndex = 7;
            this.textBox3.Visible = false;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // labelParam2Units
            // 
            this.labelParam2Units.AutoSize = true;
            this.labelParam2Units.Location = new System.Drawing.Point(230, 59);
            this.labelParam2Units.Name = "labelParam2Units";
            this.labelParam2Units.Size = new System.Drawing.Size(29, 13);
            this.labelParam2Units.TabIndex = 6;
            this.labelParam2Units.Text = "units";
            // 
            // labelParam1Units
            // 
            this.labelParam1Units.AutoSize = true;
            this.labelParam1Units.Location = new System.Drawing.Point(230, 32);
            this.labelParam1Units.Name = "labelParam1Units";
            this.labelParam1Units.Size = new System.Drawing.Size(29, 13);
            this.labelParam1Units.TabIndex = 3;
            this.labelParam1Units.Text = "units";
            // 
            // labelParam2
            // 
            this.labelParam2.AutoSize = true;
            this.labelParam2.Location = new System.Drawing.Point(26, 59);
            this.labelParam2.Name = "labelParam2";
            this.labelParam2.Size = new System.Drawing.Size(70, 13);
            this.labelParam2.TabIndex = 5;
            this.labelParam2.Text = "Ending Value";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(126, 56);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(89, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // labelParam1
            // 
            this.labelParam1.AutoSize = true;
            this.labelParam1.Location = new System.Drawing.Point(26, 32);
            this.labelParam1.Name = "labelParam1";
            this.labelParam1.Size = new System.Drawing.Size(73, 13);
            this.labelParam1.TabIndex = 2;
            this.labelParam1.Text = "Starting Value";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.PtTo);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.PtFrom);
            this.groupBox3.Location = new System.Drawing.Point(12, 380);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(304, 67);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Point Range:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(171, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "To";
            // 
            // PtTo
            // 
            this.PtTo.Location = new System.Drawing.Point(210, 29);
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
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "From";
            // 
            // PtFrom
            // 
            this.PtFrom.Location = new System.Drawing.Point(62, 29);
            this.PtFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtFrom.Name = "PtFrom";
            this.PtFrom.Size = new System.Drawing.Size(75, 20);
            this.PtFrom.TabIndex = 0;
            this.PtFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PtFrom.ValueChanged += new System.EventHandler(this.PtFrom_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(155, 453);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FuncGenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 486);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FuncGenForm";
            this.Text = "Function Generator";
            this.Load += new System.EventHandler(this.FuncGenForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PtTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PtFrom)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxFunc;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBoxApply;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelParam2Units;
        private System.Windows.Forms.Label labelParam1Units;
        private System.Windows.Forms.Label labelParam2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label labelParam1;
        private System.Windows.Forms.CheckBox checkCh3;
        private System.Windows.Forms.CheckBox checkCh2;
        private System.Windows.Forms.CheckBox checkCh1;
        private System.Windows.Forms.CheckBox checkCh0;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown PtTo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown PtFrom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label labelParam4Units;
        private System.Windows.Forms.Label labelParam4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label labelParam3Units;
        private System.Windows.Forms.Label labelParam3;
        private System.Windows.Forms.TextBox textBox3;
    }
}
