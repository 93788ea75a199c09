namespace ImageFileGenerator
{
    partial class ImageEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageEditForm));
            this.channelTab = new System.Windows.Forms.TabControl();
            this.tabCh0 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ch0SyncSel = new System.Windows.Forms.ComboBox();
            this.tabCh1 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ch1SyncSel = new System.Windows.Forms.ComboBox();
            this.tabCh2 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ch2SyncSel = new System.Windows.Forms.ComboBox();
            this.tabCh3 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ch3SyncSel = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPointDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.functionGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beamSteeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rFAmpCompToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagePlotterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.displayPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListView = new System.Windows.Forms.ListView();
            this.imgEdName = new System.Windows.Forms.ColumnHeader();
            this.imgEdIndex = new System.Windows.Forms.ColumnHeader();
            this.imgEdPts = new System.Windows.Forms.ColumnHeader();
            this.btnCreateImage = new System.Windows.Forms.Button();
            this.btnDeleteImage = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.chanCount = new System.Windows.Forms.NumericUpDown();
            this.btnSDOR0 = new System.Windows.Forms.CheckBox();
            this.btnSDOR1 = new System.Windows.Forms.CheckBox();
            this.btnSDOR2 = new System.Windows.Forms.CheckBox();
            this.btnSDOR3 = new System.Windows.Forms.CheckBox();
            this.btnSDOR7 = new System.Windows.Forms.CheckBox();
            this.btnSDOR6 = new System.Windows.Forms.CheckBox();
            this.btnSDOR5 = new System.Windows.Forms.CheckBox();
            this.btnSDOR4 = new System.Windows.Forms.CheckBox();
            this.btnSDOR11 = new System.Windows.Forms.CheckBox();
            this.btnSDOR10 = new System.Windows.Forms.CheckBox();
            this.btnSDOR9 = new System.Windows.Forms.CheckBox();
            this.btnSDOR8 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSDORAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioSDORPulse = new System.Windows.Forms.RadioButton();
            this.radioSDORLvl = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textNumPts = new System.Windows.Forms.TextBox();
            this.btnImgEdClose = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtBoxImgDesc = new System.Windows.Forms.RichTextBox();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.ch1SyncData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ch1Freq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ch1Ampl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ch1Phase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.insertRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aODPowerProgrammingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.channelTab.SuspendLayout();
            this.tabCh0.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabCh1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabCh2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabCh3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chanCount)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelTab
            // 
            this.channelTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.channelTab.Controls.Add(this.tabCh0);
            this.channelTab.Controls.Add(this.tabCh1);
            this.channelTab.Controls.Add(this.tabCh2);
            this.channelTab.Controls.Add(this.tabCh3);
            this.channelTab.Location = new System.Drawing.Point(549, 35);
            this.channelTab.Name = "channelTab";
            this.channelTab.SelectedIndex = 0;
            this.channelTab.Size = new System.Drawing.Size(553, 96);
            this.channelTab.TabIndex = 0;
            this.channelTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.channelTab_Selecting);
            // 
            // tabCh0
            // 
            this.tabCh0.Controls.Add(this.groupBox4);
            this.tabCh0.Location = new System.Drawing.Point(4, 22);
            this.tabCh0.Name = "tabCh0";
            this.tabCh0.Padding = new System.Windows.Forms.Padding(3);
            this.tabCh0.Size = new System.Drawing.Size(545, 70);
            this.tabCh0.TabIndex = 0;
            this.tabCh0.Text = "Channel 0";
            this.tabCh0.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ch0SyncSel);
            this.groupBox4.Location = new System.Drawing.Point(11, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(247, 52);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sync Control Data";
            // 
            // ch0SyncSel
            // 
            this.ch0SyncSel.FormattingEnabled = true;
            this.ch0SyncSel.Items.AddRange(new object[] {
            "No Sync Data",
            "Sync Digital Output",
            "Sync DAC 0",
            "Sync DAC 1"});
            this.ch0SyncSel.Location = new System.Drawing.Point(16, 19);
            this.ch0SyncSel.Name = "ch0SyncSel";
            this.ch0SyncSel.Size = new System.Drawing.Size(212, 21);
            this.ch0SyncSel.TabIndex = 0;
            // 
            // tabCh1
            // 
            this.tabCh1.Controls.Add(this.groupBox5);
            this.tabCh1.Location = new System.Drawing.Point(4, 22);
            this.tabCh1.Name = "tabCh1";
            this.tabCh1.Padding = new System.Windows.Forms.Padding(3);
            this.tabCh1.Size = new System.Drawing.Size(545, 70);
            this.tabCh1.TabIndex = 1;
            this.tabCh1.Text = "Channel 1";
            this.tabCh1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ch1SyncSel);
            this.groupBox5.Location = new System.Drawing.Point(11, 9);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(247, 52);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Sync Control Data";
            // 
            // ch1SyncSel
            // 
            this.ch1SyncSel.FormattingEnabled = true;
            this.ch1SyncSel.Items.AddRange(new object[] {
            "No Sync Data",
            "Sync Digital Output",
            "Sync DAC 0",
            "Sync DAC 1"});
            this.ch1SyncSel.Location = new System.Drawing.Point(16, 19);
            this.ch1SyncSel.Name = "ch1SyncSel";
            this.ch1SyncSel.Size = new System.Drawing.Size(212, 21);
            this.ch1SyncSel.TabIndex = 0;
            // 
            // tabCh2
            // 
            this.tabCh2.Controls.Add(this.groupBox6);
            this.tabCh2.Location = new System.Drawing.Point(4, 22);
            this.tabCh2.Name = "tabCh2";
            this.tabCh2.Size = new System.Drawing.Size(545, 70);
            this.tabCh2.TabIndex = 2;
            this.tabCh2.Text = "Channel 2";
            this.tabCh2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ch2SyncSel);
            this.groupBox6.Location = new System.Drawing.Point(11, 9);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(247, 52);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Sync Control Data";
            // 
            // ch2SyncSel
            // 
            this.ch2SyncSel.FormattingEnabled = true;
            this.ch2SyncSel.Items.AddRange(new object[] {
            "No Sync Data",
            "Sync Digital Output",
            "Sync DAC 0",
            "Sync DAC 1"});
            this.ch2SyncSel.Location = new System.Drawing.Point(16, 19);
            this.ch2SyncSel.Name = "ch2SyncSel";
            this.ch2SyncSel.Size = new System.Drawing.Size(212, 21);
            this.ch2SyncSel.TabIndex = 0;
            // 
            // tabCh3
            // 
            this.tabCh3.Controls.Add(this.groupBox7);
            this.tabCh3.Location = new System.Drawing.Point(4, 22);
            this.tabCh3.Name = "tabCh3";
            this.tabCh3.Size = new System.Drawing.Size(545, 70);
            this.tabCh3.TabIndex = 3;
            this.tabCh3.Text = "Channel 3";
            this.tabCh3.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ch3SyncSel);
            this.groupBox7.Location = new System.Drawing.Point(11, 9);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(247, 52);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Sync Control Data";
            // 
            // ch3SyncSel
            // 
            this.ch3SyncSel.FormattingEnabled = true;
            this.ch3SyncSel.Items.AddRange(new object[] {
            "No Sync Data",
            "Sync Digital Output",
            "Sync DAC 0",
            "Sync DAC 1"});
            this.ch3SyncSel.Location = new System.Drawing.Point(16, 19);
            this.ch3SyncSel.Name = "ch3SyncSel";
            this.ch3SyncSel.Size = new System.Drawing.Size(212, 21);
            this.ch3SyncSel.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1114, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importDataToolStripMenuItem,
            this.copyPointDataToolStripMenuItem,
            this.toolStripMenuItem2,
            this.functionGeneratorToolStripMenuItem,
            this.beamSteeringToolStripMenuItem,
            this.rFAmpCompToolStripMenuItem,
            this.aODPowerProgrammingToolStripMenuItem,
            this.imagePlotterToolStripMenuItem,
            this.toolStripMenuItem1,
            this.displayPreferencesToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // importDataToolStripMenuItem
            // 
            this.importDataToolStripMenuItem.Name = "importDataToolStripMenuItem";
            this.importDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.importDataToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.importDataToolStripMenuItem.Text = "&Import Point Data..";
            this.importDataToolStripMenuItem.Click += new System.EventHandler(this.importDataToolStripMenuItem_Click);
            // 
            // copyPointDataToolStripMenuItem
            // 
            this.copyPointDataToolStripMenuItem.Name = "copyPointDataToolStripMenuItem";
            this.copyPointDataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.copyPointDataToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.copyPointDataToolStripMenuItem.Text = "&Copy Point Data..";
            this.copyPointDataToolStripMenuItem.Click += new System.EventHandler(this.copyPointDataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(345, 6);
            // 
            // functionGeneratorToolStripMenuItem
            // 
            this.functionGeneratorToolStripMenuItem.Name = "functionGeneratorToolStripMenuItem";
            this.functionGeneratorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F)));
            this.functionGeneratorToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.functionGeneratorToolStripMenuItem.Text = "&Function Generator..";
            this.functionGeneratorToolStripMenuItem.Click += new System.EventHandler(this.functionGeneratorToolStripMenuItem_Click);
            // 
            // beamSteeringToolStripMenuItem
            // 
            this.beamSteeringToolStripMenuItem.Name = "beamSteeringToolStripMenuItem";
            this.beamSteeringToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.B)));
            this.beamSteeringToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.beamSteeringToolStripMenuItem.Text = "&Beam Steering AOD Phase Calculator..";
            this.beamSteeringToolStripMenuItem.ToolTipText = "For Beam-Steered AOD devices, calculates channel phase offsets for Bragg Angle cor" +
    "rection";
            this.beamSteeringToolStripMenuItem.Click += new System.EventHandler(this.beamSteeringToolStripMenuItem_Click);
            // 
            // rFAmpCompToolStripMenuItem
            // 
            this.rFAmpCompToolStripMenuItem.Name = "rFAmpCompToolStripMenuItem";
            this.rFAmpCompToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.R)));
            this.rFAmpCompToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.rFAmpCompToolStripMenuItem.Text = "&RF Amplitude Compensator..";
            this.rFAmpCompToolStripMenuItem.Click += new System.EventHandler(this.rFAmpCompToolStripMenuItem_Click);
            // 
            // imagePlotterToolStripMenuItem
            // 
            this.imagePlotterToolStripMenuItem.Name = "imagePlotterToolStripMenuItem";
            this.imagePlotterToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.imagePlotterToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.imagePlotterToolStripMenuItem.Text = "Image Plo&tter..";
            this.imagePlotterToolStripMenuItem.Click += new System.EventHandler(this.imagePlotterToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(345, 6);
            // 
            // displayPreferencesToolStripMenuItem
            // 
            this.displayPreferencesToolStripMenuItem.Name = "displayPreferencesToolStripMenuItem";
            this.displayPreferencesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.displayPreferencesToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.displayPreferencesToolStripMenuItem.Text = "Display &Preferences..";
            this.displayPreferencesToolStripMenuItem.Click += new System.EventHandler(this.displayPreferencesToolStripMenuItem_Click);
            // 
            // imgListView
            // 
            this.imgListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.imgListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.imgEdName,
            this.imgEdIndex,
            this.imgEdPts});
            this.imgListView.FullRowSelect = true;
            this.imgListView.GridLines = true;
            this.imgListView.HideSelection = false;
            this.imgListView.LabelEdit = true;
            this.imgListView.Location = new System.Drawing.Point(10, 35);
            this.imgListView.MultiSelect = false;
            this.imgListView.Name = "imgListView";
            this.imgListView.Size = new System.Drawing.Size(530, 300);
            this.imgListView.TabIndex = 2;
            this.imgListView.UseCompatibleStateImageBehavior = false;
            this.imgListView.View = System.Windows.Forms.View.Details;
            this.imgListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.imgListView_AfterLabelEdit);
            this.imgListView.SelectedIndexChanged += new System.EventHandler(this.imgListView_SelectedIndexChanged);
            // 
            // imgEdName
            // 
            this.imgEdName.Text = "Image Name";
            this.imgEdName.Width = 353;
            // 
            // imgEdIndex
            // 
            this.imgEdIndex.Text = "Index";
            this.imgEdIndex.Width = 64;
            // 
            // imgEdPts
            // 
            this.imgEdPts.Text = "# Points";
            this.imgEdPts.Width = 135;
            // 
            // btnCreateImage
            // 
            this.btnCreateImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateImage.Location = new System.Drawing.Point(10, 347);
            this.btnCreateImage.Name = "btnCreateImage";
            this.btnCreateImage.Size = new System.Drawing.Size(260, 25);
            this.btnCreateImage.TabIndex = 3;
            this.btnCreateImage.Text = "Create New Image";
            this.btnCreateImage.UseVisualStyleBackColor = true;
            this.btnCreateImage.Click += new System.EventHandler(this.btnCreateImage_Click);
            // 
            // btnDeleteImage
            // 
            this.btnDeleteImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteImage.Location = new System.Drawing.Point(10, 378);
            this.btnDeleteImage.Name = "btnDeleteImage";
            this.btnDeleteImage.Size = new System.Drawing.Size(260, 25);
            this.btnDeleteImage.TabIndex = 4;
            this.btnDeleteImage.Text = "Delete Image";
            this.btnDeleteImage.UseVisualStyleBackColor = true;
            this.btnDeleteImage.Click += new System.EventHandler(this.btnDeleteImage_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.Location = new System.Drawing.Point(280, 378);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(260, 25);
            this.btnDown.TabIndex = 6;
            this.btnDown.Text = "Move Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.Location = new System.Drawing.Point(280, 347);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(260, 25);
            this.btnUp.TabIndex = 5;
            this.btnUp.Text = "Move Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // chanCount
            // 
            this.chanCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chanCount.Location = new System.Drawing.Point(452, 419);
            this.chanCount.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.chanCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chanCount.Name = "chanCount";
            this.chanCount.Size = new System.Drawing.Size(38, 20);
            this.chanCount.TabIndex = 7;
            this.chanCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.chanCount.ValueChanged += new System.EventHandler(this.chanCount_ValueChanged);
            // 
            // btnSDOR0
            // 
            this.btnSDOR0.AutoSize = true;
            this.btnSDOR0.Location = new System.Drawing.Point(16, 25);
            this.btnSDOR0.Name = "btnSDOR0";
            this.btnSDOR0.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR0.TabIndex = 8;
            this.btnSDOR0.Text = "0";
            this.btnSDOR0.UseVisualStyleBackColor = true;
            // 
            // btnSDOR1
            // 
            this.btnSDOR1.AutoSize = true;
            this.btnSDOR1.Location = new System.Drawing.Point(16, 48);
            this.btnSDOR1.Name = "btnSDOR1";
            this.btnSDOR1.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR1.TabIndex = 9;
            this.btnSDOR1.Text = "1";
            this.btnSDOR1.UseVisualStyleBackColor = true;
            // 
            // btnSDOR2
            // 
            this.btnSDOR2.AutoSize = true;
            this.btnSDOR2.Location = new System.Drawing.Point(16, 71);
            this.btnSDOR2.Name = "btnSDOR2";
            this.btnSDOR2.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR2.TabIndex = 10;
            this.btnSDOR2.Text = "2";
            this.btnSDOR2.UseVisualStyleBackColor = true;
            // 
            // btnSDOR3
            // 
            this.btnSDOR3.AutoSize = true;
            this.btnSDOR3.Location = new System.Drawing.Point(16, 94);
            this.btnSDOR3.Name = "btnSDOR3";
            this.btnSDOR3.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR3.TabIndex = 11;
            this.btnSDOR3.Text = "3";
            this.btnSDOR3.UseVisualStyleBackColor = true;
            // 
            // btnSDOR7
            // 
            this.btnSDOR7.AutoSize = true;
            this.btnSDOR7.Location = new System.Drawing.Point(76, 94);
            this.btnSDOR7.Name = "btnSDOR7";
            this.btnSDOR7.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR7.TabIndex = 15;
            this.btnSDOR7.Text = "7";
            this.btnSDOR7.UseVisualStyleBackColor = true;
            // 
            // btnSDOR6
            // 
            this.btnSDOR6.AutoSize = true;
            this.btnSDOR6.Location = new System.Drawing.Point(76, 71);
            this.btnSDOR6.Name = "btnSDOR6";
            this.btnSDOR6.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR6.TabIndex = 14;
            this.btnSDOR6.Text = "6";
            this.btnSDOR6.UseVisualStyleBackColor = true;
            // 
            // btnSDOR5
            // 
            this.btnSDOR5.AutoSize = true;
            this.btnSDOR5.Location = new System.Drawing.Point(76, 48);
            this.btnSDOR5.Name = "btnSDOR5";
            this.btnSDOR5.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR5.TabIndex = 13;
            this.btnSDOR5.Text = "5";
            this.btnSDOR5.UseVisualStyleBackColor = true;
            // 
            // btnSDOR4
            // 
            this.btnSDOR4.AutoSize = true;
            this.btnSDOR4.Location = new System.Drawing.Point(76, 25);
            this.btnSDOR4.Name = "btnSDOR4";
            this.btnSDOR4.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR4.TabIndex = 12;
            this.btnSDOR4.Text = "4";
            this.btnSDOR4.UseVisualStyleBackColor = true;
            // 
            // btnSDOR11
            // 
            this.btnSDOR11.AutoSize = true;
            this.btnSDOR11.Location = new System.Drawing.Point(136, 94);
            this.btnSDOR11.Name = "btnSDOR11";
            this.btnSDOR11.Size = new System.Drawing.Size(38, 17);
            this.btnSDOR11.TabIndex = 19;
            this.btnSDOR11.Text = "11";
            this.btnSDOR11.UseVisualStyleBackColor = true;
            // 
            // btnSDOR10
            // 
            this.btnSDOR10.AutoSize = true;
            this.btnSDOR10.Location = new System.Drawing.Point(136, 71);
            this.btnSDOR10.Name = "btnSDOR10";
            this.btnSDOR10.Size = new System.Drawing.Size(38, 17);
            this.btnSDOR10.TabIndex = 18;
            this.btnSDOR10.Text = "10";
            this.btnSDOR10.UseVisualStyleBackColor = true;
            // 
            // btnSDOR9
            // 
            this.btnSDOR9.AutoSize = true;
            this.btnSDOR9.Location = new System.Drawing.Point(136, 48);
            this.btnSDOR9.Name = "btnSDOR9";
            this.btnSDOR9.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR9.TabIndex = 17;
            this.btnSDOR9.Text = "9";
            this.btnSDOR9.UseVisualStyleBackColor = true;
            // 
            // btnSDOR8
            // 
            this.btnSDOR8.AutoSize = true;
            this.btnSDOR8.Location = new System.Drawing.Point(136, 25);
            this.btnSDOR8.Name = "btnSDOR8";
            this.btnSDOR8.Size = new System.Drawing.Size(32, 17);
            this.btnSDOR8.TabIndex = 16;
            this.btnSDOR8.Text = "8";
            this.btnSDOR8.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnSDORAll);
            this.groupBox1.Controls.Add(this.btnSDOR11);
            this.groupBox1.Controls.Add(this.btnSDOR10);
            this.groupBox1.Controls.Add(this.btnSDOR9);
            this.groupBox1.Controls.Add(this.btnSDOR8);
            this.groupBox1.Controls.Add(this.btnSDOR7);
            this.groupBox1.Controls.Add(this.btnSDOR6);
            this.groupBox1.Controls.Add(this.btnSDOR5);
            this.groupBox1.Controls.Add(this.btnSDOR4);
            this.groupBox1.Controls.Add(this.btnSDOR3);
            this.groupBox1.Controls.Add(this.btnSDOR2);
            this.groupBox1.Controls.Add(this.btnSDOR1);
            this.groupBox1.Controls.Add(this.btnSDOR0);
            this.groupBox1.Location = new System.Drawing.Point(280, 457);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 158);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Apply Delay to Sync Digital Out Bits:";
            // 
            // btnSDORAll
            // 
            this.btnSDORAll.AutoSize = true;
            this.btnSDORAll.Location = new System.Drawing.Point(16, 127);
            this.btnSDORAll.Name = "btnSDORAll";
            this.btnSDORAll.Size = new System.Drawing.Size(123, 17);
            this.btnSDORAll.TabIndex = 22;
            this.btnSDORAll.Text = "Select / Deselect All";
            this.btnSDORAll.UseVisualStyleBackColor = true;
            this.btnSDORAll.CheckedChanged += new System.EventHandler(this.btnSDORAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(293, 421);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Number of Channels (1 - 4):";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.radioSDORPulse);
            this.groupBox2.Controls.Add(this.radioSDORLvl);
            this.groupBox2.Location = new System.Drawing.Point(281, 627);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(208, 54);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sync Digital Output Style:";
            // 
            // radioSDORPulse
            // 
            this.radioSDORPulse.AutoSize = true;
            this.radioSDORPulse.Location = new System.Drawing.Point(107, 23);
            this.radioSDORPulse.Name = "radioSDORPulse";
            this.radioSDORPulse.Size = new System.Drawing.Size(57, 17);
            this.radioSDORPulse.TabIndex = 23;
            this.radioSDORPulse.Text = "Pulsed";
            this.radioSDORPulse.UseVisualStyleBackColor = true;
            // 
            // radioSDORLvl
            // 
            this.radioSDORLvl.AutoSize = true;
            this.radioSDORLvl.Checked = true;
            this.radioSDORLvl.Location = new System.Drawing.Point(17, 23);
            this.radioSDORLvl.Name = "radioSDORLvl";
            this.radioSDORLvl.Size = new System.Drawing.Size(51, 17);
            this.radioSDORLvl.TabIndex = 0;
            this.radioSDORLvl.TabStop = true;
            this.radioSDORLvl.Text = "Level";
            this.radioSDORLvl.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 417);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 52);
            this.label2.TabIndex = 23;
            this.label2.Text = "Number of Points\r\n     min 2\r\n     max 1,000,000 (4 chan)\r\n     max 2,000,00" +
    "0 (2 chan)";
            // 
            // textNumPts
            // 
            this.textNumPts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textNumPts.Location = new System.Drawing.Point(164, 414);
            this.textNumPts.Name = "textNumPts";
            this.textNumPts.Size = new System.Drawing.Size(106, 20);
            this.textNumPts.TabIndex = 24;
            this.textNumPts.Text = "2";
            this.textNumPts.Enter += new System.EventHandler(this.textNumPts_Enter);
            this.textNumPts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textNumPts_KeyDown);
            this.textNumPts.Leave += new System.EventHandler(this.textNumPts_Validated);
            this.textNumPts.Validated += new System.EventHandler(this.textNumPts_Validated);
            // 
            // btnImgEdClose
            // 
            this.btnImgEdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImgEdClose.Location = new System.Drawing.Point(12, 661);
            this.btnImgEdClose.Name = "btnImgEdClose";
            this.btnImgEdClose.Size = new System.Drawing.Size(102, 24);
            this.btnImgEdClose.TabIndex = 25;
            this.btnImgEdClose.Text = "OK";
            this.btnImgEdClose.UseVisualStyleBackColor = true;
            this.btnImgEdClose.Click += new System.EventHandler(this.btnImgEdClose_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.txtBoxImgDesc);
            this.groupBox3.Location = new System.Drawing.Point(10, 476);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(259, 174);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Description";
            // 
            // txtBoxImgDesc
            // 
            this.txtBoxImgDesc.Location = new System.Drawing.Point(8, 21);
            this.txtBoxImgDesc.Name = "txtBoxImgDesc";
            this.txtBoxImgDesc.Size = new System.Drawing.Size(241, 142);
            this.txtBoxImgDesc.TabIndex = 0;
            this.txtBoxImgDesc.Text = "";
            // 
            // dataGrid
            // 
            this.dataGrid.AllowDrop = true;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.CausesValidation = false;
            this.dataGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ch1SyncData,
            this.ch1Freq,
            this.ch1Ampl,
            this.ch1Phase});
            this.dataGrid.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dataGrid.Location = new System.Drawing.Point(549, 128);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(551, 557);
            this.dataGrid.TabIndex = 27;
            this.dataGrid.VirtualMode = true;
            this.dataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGrid_CellBeginEdit);
            this.dataGrid.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseClick);
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGrid_CellValueNeeded);
            this.dataGrid.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGrid_CellValuePushed);
            this.dataGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGrid_RowPostPaint);
            this.dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGrid_KeyDown);
            this.dataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGrid_KeyUp);
            this.dataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid_MouseDown);
            // 
            // ch1SyncData
            // 
            this.ch1SyncData.HeaderText = "Sync Data";
            this.ch1SyncData.Name = "ch1SyncData";
            this.ch1SyncData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ch1Freq
            // 
            this.ch1Freq.HeaderText = "Frequency";
            this.ch1Freq.Name = "ch1Freq";
            this.ch1Freq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ch1Ampl
            // 
            this.ch1Ampl.HeaderText = "Amplitude";
            this.ch1Ampl.Name = "ch1Ampl";
            this.ch1Ampl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ch1Phase
            // 
            this.ch1Phase.HeaderText = "Phase";
            this.ch1Phase.Name = "ch1Phase";
            this.ch1Phase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.insertRowsToolStripMenuItem,
            this.deleteRowsToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 120);
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.cutToolStripMenuItem1.Text = "Cu&t";
            this.cutToolStripMenuItem1.Click += new System.EventHandler(this.cutToolStripMenuItem1_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.copyToolStripMenuItem1.Text = "&Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            this.pasteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.pasteToolStripMenuItem1.Text = "&Paste";
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(177, 6);
            // 
            // insertRowsToolStripMenuItem
            // 
            this.insertRowsToolStripMenuItem.Name = "insertRowsToolStripMenuItem";
            this.insertRowsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.insertRowsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.insertRowsToolStripMenuItem.Text = "&Insert Rows";
            this.insertRowsToolStripMenuItem.Click += new System.EventHandler(this.insertRowsToolStripMenuItem_Click);
            // 
            // deleteRowsToolStripMenuItem
            // 
            this.deleteRowsToolStripMenuItem.Name = "deleteRowsToolStripMenuItem";
            this.deleteRowsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.deleteRowsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteRowsToolStripMenuItem.Text = "&Delete Rows";
            this.deleteRowsToolStripMenuItem.Click += new System.EventHandler(this.deleteRowsToolStripMenuItem_Click);
            // 
            // aODPowerProgrammingToolStripMenuItem
            // 
            this.aODPowerProgrammingToolStripMenuItem.Name = "aODPowerProgrammingToolStripMenuItem";
            this.aODPowerProgrammingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.G)));
            this.aODPowerProgrammingToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
            this.aODPowerProgrammingToolStripMenuItem.Text = "AOD Power Pro&gramming..";
            this.aODPowerProgrammingToolStripMenuItem.Click += new System.EventHandler(this.aODPowerProgrammingToolStripMenuItem_Click);
            // 
            // ImageEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 697);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnImgEdClose);
            this.Controls.Add(this.textNumPts);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chanCount);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDeleteImage);
            this.Controls.Add(this.btnCreateImage);
            this.Controls.Add(this.imgListView);
            this.Controls.Add(this.channelTab);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ImageEditForm";
            this.Text = "Image Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImageEditForm_FormClosing);
            this.Load += new System.EventHandler(this.ImageEditForm_Load);
            this.channelTab.ResumeLayout(false);
            this.tabCh0.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabCh1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabCh2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabCh3.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chanCount)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl channelTab;
        private System.Windows.Forms.TabPage tabCh0;
        private System.Windows.Forms.TabPage tabCh1;
        private System.Windows.Forms.TabPage tabCh2;
        private System.Windows.Forms.TabPage tabCh3;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ListView imgListView;
        private System.Windows.Forms.ColumnHeader imgEdIndex;
        private System.Windows.Forms.ColumnHeader imgEdName;
        private System.Windows.Forms.ColumnHeader imgEdPts;
        private System.Windows.Forms.Button btnCreateImage;
        private System.Windows.Forms.Button btnDeleteImage;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.NumericUpDown chanCount;
        private System.Windows.Forms.CheckBox btnSDOR0;
        private System.Windows.Forms.CheckBox btnSDOR1;
        private System.Windows.Forms.CheckBox btnSDOR2;
        private System.Windows.Forms.CheckBox btnSDOR3;
        private System.Windows.Forms.CheckBox btnSDOR7;
        private System.Windows.Forms.CheckBox btnSDOR6;
        private System.Windows.Forms.CheckBox btnSDOR5;
        private System.Windows.Forms.CheckBox btnSDOR4;
        private System.Windows.Forms.CheckBox btnSDOR11;
        private System.Windows.Forms.CheckBox btnSDOR10;
        private System.Windows.Forms.CheckBox btnSDOR9;
        private System.Windows.Forms.CheckBox btnSDOR8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox btnSDORAll;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioSDORPulse;
        private System.Windows.Forms.RadioButton radioSDORLvl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textNumPts;
        private System.Windows.Forms.Button btnImgEdClose;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox ch0SyncSel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox txtBoxImgDesc;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox ch1SyncSel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox ch2SyncSel;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox ch3SyncSel;
        private System.Windows.Forms.ToolStripMenuItem displayPreferencesToolStripMenuItem;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ch1SyncData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ch1Freq;
        private System.Windows.Forms.DataGridViewTextBoxColumn ch1Ampl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ch1Phase;
        private System.Windows.Forms.ToolStripMenuItem importDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPointDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagePlotterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem functionGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem insertRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beamSteeringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rFAmpCompToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aODPowerProgrammingToolStripMenuItem;
    }
}
