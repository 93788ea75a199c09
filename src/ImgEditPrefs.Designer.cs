namespace ImageFileGenerator
{
    partial class ImgEditPrefs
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImgEditPrefs));
            this.btnImgPrefCancel = new System.Windows.Forms.Button();
            this.btnImgPrefOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.syncPrefSel = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.freqPrefSel = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.amplPrefSel = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.phasePrefSel = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnImgPrefCancel
            // 
            this.btnImgPrefCancel.Location = new System.Drawing.Point(140, 269);
            this.btnImgPrefCancel.Name = "btnImgPrefCancel";
            this.btnImgPrefCancel.Size = new System.Drawing.Size(102, 24);
            this.btnImgPrefCancel.TabIndex = 29;
            this.btnImgPrefCancel.Text = "Cancel";
            this.btnImgPrefCancel.UseVisualStyleBackColor = true;
            this.btnImgPrefCancel.Click += new System.EventHandler(this.btnImgPrefCancel_Click);
            // 
            // btnImgPrefOK
            // 
            this.btnImgPrefOK.Location = new System.Drawing.Point(248, 269);
            this.btnImgPrefOK.Name = "btnImgPrefOK";
            this.btnImgPrefOK.Size = new System.Drawing.Size(102, 24);
            this.btnImgPrefOK.TabIndex = 28;
            this.btnImgPrefOK.Text = "OK";
            this.btnImgPrefOK.UseVisualStyleBackColor = true;
            this.btnImgPrefOK.Click += new System.EventHandler(this.btnImgPrefOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.syncPrefSel);
            this.groupBox1.Location = new System.Drawing.Point(12, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 56);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sync Control View";
            // 
            // syncPrefSel
            // 
            this.syncPrefSel.FormattingEnabled = true;
            this.syncPrefSel.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal"});
            this.syncPrefSel.Location = new System.Drawing.Point(102, 19);
            this.syncPrefSel.Name = "syncPrefSel";
            this.syncPrefSel.Size = new System.Drawing.Size(229, 21);
            this.syncPrefSel.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.freqPrefSel);
            this.groupBox2.Location = new System.Drawing.Point(13, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(337, 56);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frequency View";
            // 
            // freqPrefSel
            // 
            this.freqPrefSel.FormattingEnabled = true;
            this.freqPrefSel.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "MHz"});
            this.freqPrefSel.Location = new System.Drawing.Point(101, 19);
            this.freqPrefSel.Name = "freqPrefSel";
            this.freqPrefSel.Size = new System.Drawing.Size(229, 21);
            this.freqPrefSel.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.amplPrefSel);
            this.groupBox3.Location = new System.Drawing.Point(13, 145);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 56);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Amplitude View";
            // 
            // amplPrefSel
            // 
            this.amplPrefSel.FormattingEnabled = true;
            this.amplPrefSel.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "Percent",
            "deciBels"});
            this.amplPrefSel.Location = new System.Drawing.Point(101, 19);
            this.amplPrefSel.Name = "amplPrefSel";
            this.amplPrefSel.Size = new System.Drawing.Size(229, 21);
            this.amplPrefSel.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.phasePrefSel);
            this.groupBox4.Location = new System.Drawing.Point(13, 207);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(337, 56);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Phase View";
            // 
            // phasePrefSel
            // 
            this.phasePrefSel.FormattingEnabled = true;
            this.phasePrefSel.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal",
            "Degrees"});
            this.phasePrefSel.Location = new System.Drawing.Point(101, 19);
            this.phasePrefSel.Name = "phasePrefSel";
            this.phasePrefSel.Size = new System.Drawing.Size(229, 21);
            this.phasePrefSel.TabIndex = 1;
            // 
            // ImgEditPrefs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 305);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnImgPrefCancel);
            this.Controls.Add(this.btnImgPrefOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImgEditPrefs";
            this.Text = "Display Preferences";
            this.Load += new System.EventHandler(this.ImgEditPrefs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnImgPrefCancel;
        private System.Windows.Forms.Button btnImgPrefOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox freqPrefSel;
        private System.Windows.Forms.ComboBox syncPrefSel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox amplPrefSel;
        private System.Windows.Forms.ComboBox phasePrefSel;
    }
}
