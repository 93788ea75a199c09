using System;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    /// <summary>
    /// Takes the settings of the beam steering phase calculation: Bragg frequency, optical
    /// wavelength, deflector material, transducer element pitch and, with 4 channels, XY mode.
    /// </summary>
    public class BeamSteeringForm : Form
    {
        int channels = 2;

        private System.ComponentModel.IContainer components = null;

        public BeamSteeringForm()
        {
            InitializeComponent();
            comboMaterial.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Write-only. XY mode pairs channels 0/1 and 2/3, so it is offered only with 4 channels.
        /// </summary>
        public int numChannels
        {
            set
            {
                channels = value;
                checkXY.Enabled = (channels == 4);
            }
        }

        /// <summary>
        /// MHz.
        /// </summary>
        public double getBraggFreq
        {
            get { return (double)numBraggFreq.Value; }
        }

        /// <summary>
        /// µm.
        /// </summary>
        public double getWavelength
        {
            get { return (double)numWavelength.Value; }
        }

        /// <summary>
        /// The combo lists the materials in the row order of imgPhaseCalc's tables.
        /// </summary>
        public int getMaterial
        {
            get { return comboMaterial.SelectedIndex; }
        }

        /// <summary>
        /// Transducer element pitch in mm.
        /// </summary>
        public double getGeomConst
        {
            get { return (double)numGeomConst.Value; }
        }

        public bool getXYAxis
        {
            get { return (channels == 4) && checkXY.Checked; }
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
            this.numBraggFreq = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numWavelength = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.comboMaterial = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numGeomConst = new System.Windows.Forms.NumericUpDown();
            this.checkXY = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numBraggFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWavelength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGeomConst)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bragg Frequency (MHz)";
            // 
            // numBraggFreq
            // 
            this.numBraggFreq.DecimalPlaces = 3;
            this.numBraggFreq.Location = new System.Drawing.Point(190, 15);
            this.numBraggFreq.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numBraggFreq.Name = "numBraggFreq";
            this.numBraggFreq.Size = new System.Drawing.Size(126, 20);
            this.numBraggFreq.TabIndex = 1;
            this.numBraggFreq.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Wavelength (µm)";
            // 
            // numWavelength
            // 
            this.numWavelength.DecimalPlaces = 3;
            this.numWavelength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numWavelength.Location = new System.Drawing.Point(190, 41);
            this.numWavelength.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numWavelength.Name = "numWavelength";
            this.numWavelength.Size = new System.Drawing.Size(126, 20);
            this.numWavelength.TabIndex = 3;
            this.numWavelength.Value = new decimal(new int[] {
            1064,
            0,
            0,
            196608});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Material";
            // 
            // comboMaterial
            // 
            this.comboMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaterial.FormattingEnabled = true;
            this.comboMaterial.Items.AddRange(new object[] {
            "TeO2 slow shear",
            "PbMoO4",
            "Fused silica shear",
            "TeO2 longitudinal",
            "Germanium",
            "Crystal quartz",
            "Fused silica longitudinal"});
            this.comboMaterial.Location = new System.Drawing.Point(150, 66);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Size = new System.Drawing.Size(166, 21);
            this.comboMaterial.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(160, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Transducer Element Pitch (mm)";
            // 
            // numGeomConst
            // 
            this.numGeomConst.DecimalPlaces = 4;
            this.numGeomConst.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numGeomConst.Location = new System.Drawing.Point(190, 94);
            this.numGeomConst.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numGeomConst.Name = "numGeomConst";
            this.numGeomConst.Size = new System.Drawing.Size(126, 20);
            this.numGeomConst.TabIndex = 7;
            this.numGeomConst.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkXY
            // 
            this.checkXY.AutoSize = true;
            this.checkXY.Enabled = false;
            this.checkXY.Location = new System.Drawing.Point(15, 124);
            this.checkXY.Name = "checkXY";
            this.checkXY.Size = new System.Drawing.Size(190, 17);
            this.checkXY.TabIndex = 8;
            this.checkXY.Text = "XY Mode (channels 0/1 and 2/3)";
            this.checkXY.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(160, 154);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(241, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BeamSteeringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 189);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkXY);
            this.Controls.Add(this.numGeomConst);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboMaterial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numWavelength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numBraggFreq);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BeamSteeringForm";
            this.Text = "Beam Steering";
            ((System.ComponentModel.ISupportInitialize)(this.numBraggFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWavelength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGeomConst)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numBraggFreq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numWavelength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboMaterial;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numGeomConst;
        private System.Windows.Forms.CheckBox checkXY;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
