namespace ImageFileGenerator
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importImageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportImageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstImageFiles = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.btnNewImageFile = new System.Windows.Forms.Button();
            this.btnDeleteImageFile = new System.Windows.Forms.Button();
            this.btnEditImages = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRevision = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbClock = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTrigger = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCreated = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblModified = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.seqGrid = new System.Windows.Forms.DataGridView();
            this.colImage = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRepeats = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSyncDel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIntOsc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClkDiv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImgDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNewEntry = new System.Windows.Forms.Button();
            this.btnDelEntry = new System.Windows.Forms.Button();
            this.btnEntryUp = new System.Windows.Forms.Button();
            this.btnEntryDown = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSeqTerm = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSeqTermIndex = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seqGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.openProjectToolStripMenuItem,
            this.saveProjectAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.importImageFileToolStripMenuItem,
            this.exportImageFileToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.newProjectToolStripMenuItem.Text = "&New Project";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.openProjectToolStripMenuItem.Text = "&Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Save Project &As...";
            this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(197, 6);
            // 
            // importImageFileToolStripMenuItem
            // 
            this.importImageFileToolStripMenuItem.Name = "importImageFileToolStripMenuItem";
            this.importImageFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.importImageFileToolStripMenuItem.Text = "&Import Image File...";
            this.importImageFileToolStripMenuItem.Click += new System.EventHandler(this.importImageFileToolStripMenuItem_Click);
            // 
            // exportImageFileToolStripMenuItem
            // 
            this.exportImageFileToolStripMenuItem.Name = "exportImageFileToolStripMenuItem";
            this.exportImageFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exportImageFileToolStripMenuItem.Text = "&Export Image File...";
            this.exportImageFileToolStripMenuItem.Click += new System.EventHandler(this.exportImageFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(197, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lstImageFiles);
            this.groupBox1.Controls.Add(this.btnNewImageFile);
            this.groupBox1.Controls.Add(this.btnDeleteImageFile);
            this.groupBox1.Controls.Add(this.btnEditImages);
            this.groupBox1.Location = new System.Drawing.Point(12, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 590);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Image Files";
            // 
            // lstImageFiles
            // 
            this.lstImageFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstImageFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName});
            this.lstImageFiles.FullRowSelect = true;
            this.lstImageFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstImageFiles.HideSelection = false;
            this.lstImageFiles.Location = new System.Drawing.Point(10, 19);
            this.lstImageFiles.MultiSelect = false;
            this.lstImageFiles.Name = "lstImageFiles";
            this.lstImageFiles.Size = new System.Drawing.Size(230, 490);
            this.lstImageFiles.TabIndex = 0;
            this.lstImageFiles.UseCompatibleStateImageBehavior = false;
            this.lstImageFiles.View = System.Windows.Forms.View.Details;
            this.lstImageFiles.SelectedIndexChanged += new System.EventHandler(this.lstImageFiles_SelectedIndexChanged);
            // 
            // colFileName
            // 
            this.colFileName.Text = "Image File";
            this.colFileName.Width = 205;
            // 
            // btnNewImageFile
            // 
            this.btnNewImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewImageFile.Location = new System.Drawing.Point(10, 517);
            this.btnNewImageFile.Name = "btnNewImageFile";
            this.btnNewImageFile.Size = new System.Drawing.Size(110, 23);
            this.btnNewImageFile.TabIndex = 1;
            this.btnNewImageFile.Text = "New Image File";
            this.btnNewImageFile.UseVisualStyleBackColor = true;
            this.btnNewImageFile.Click += new System.EventHandler(this.btnNewImageFile_Click);
            // 
            // btnDeleteImageFile
            // 
            this.btnDeleteImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteImageFile.Location = new System.Drawing.Point(130, 517);
            this.btnDeleteImageFile.Name = "btnDeleteImageFile";
            this.btnDeleteImageFile.Size = new System.Drawing.Size(110, 23);
            this.btnDeleteImageFile.TabIndex = 2;
            this.btnDeleteImageFile.Text = "Delete Image File";
            this.btnDeleteImageFile.UseVisualStyleBackColor = true;
            this.btnDeleteImageFile.Click += new System.EventHandler(this.btnDeleteImageFile_Click);
            // 
            // btnEditImages
            // 
            this.btnEditImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEditImages.Location = new System.Drawing.Point(10, 550);
            this.btnEditImages.Name = "btnEditImages";
            this.btnEditImages.Size = new System.Drawing.Size(230, 30);
            this.btnEditImages.TabIndex = 3;
            this.btnEditImages.Text = "Edit Images...";
            this.btnEditImages.UseVisualStyleBackColor = true;
            this.btnEditImages.Click += new System.EventHandler(this.btnEditImages_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtFileName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtAuthor);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtCompany);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtRevision);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmbClock);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbTrigger);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lblCreated);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblModified);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Location = new System.Drawing.Point(272, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 200);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Image File Properties";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "File Name";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(90, 19);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(250, 20);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Author";
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(90, 45);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(250, 20);
            this.txtAuthor.TabIndex = 3;
            this.txtAuthor.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(90, 71);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(250, 20);
            this.txtCompany.TabIndex = 5;
            this.txtCompany.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Revision";
            // 
            // txtRevision
            // 
            this.txtRevision.Location = new System.Drawing.Point(90, 97);
            this.txtRevision.Name = "txtRevision";
            this.txtRevision.Size = new System.Drawing.Size(250, 20);
            this.txtRevision.TabIndex = 7;
            this.txtRevision.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Clock";
            // 
            // cmbClock
            // 
            this.cmbClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClock.FormattingEnabled = true;
            this.cmbClock.Items.AddRange(new object[] {
            "Internal",
            "External"});
            this.cmbClock.Location = new System.Drawing.Point(90, 123);
            this.cmbClock.Name = "cmbClock";
            this.cmbClock.Size = new System.Drawing.Size(250, 21);
            this.cmbClock.TabIndex = 9;
            this.cmbClock.SelectedIndexChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Trigger";
            // 
            // cmbTrigger
            // 
            this.cmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrigger.FormattingEnabled = true;
            this.cmbTrigger.Items.AddRange(new object[] {
            "Delay",
            "External",
            "Internal",
            "Continuous"});
            this.cmbTrigger.Location = new System.Drawing.Point(90, 149);
            this.cmbTrigger.Name = "cmbTrigger";
            this.cmbTrigger.Size = new System.Drawing.Size(250, 21);
            this.cmbTrigger.TabIndex = 11;
            this.cmbTrigger.SelectedIndexChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(360, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Created";
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = true;
            this.lblCreated.Location = new System.Drawing.Point(440, 22);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(0, 13);
            this.lblCreated.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(360, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Modified";
            // 
            // lblModified
            // 
            this.lblModified.AutoSize = true;
            this.lblModified.Location = new System.Drawing.Point(440, 48);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(0, 13);
            this.lblModified.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(360, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(360, 92);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(330, 97);
            this.txtDescription.TabIndex = 17;
            this.txtDescription.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.seqGrid);
            this.groupBox3.Controls.Add(this.btnNewEntry);
            this.groupBox3.Controls.Add(this.btnDelEntry);
            this.groupBox3.Controls.Add(this.btnEntryUp);
            this.groupBox3.Controls.Add(this.btnEntryDown);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.cmbSeqTerm);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtSeqTermIndex);
            this.groupBox3.Location = new System.Drawing.Point(272, 245);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(700, 380);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sequence Table";
            // 
            // seqGrid
            // 
            this.seqGrid.AllowUserToAddRows = false;
            this.seqGrid.AllowUserToDeleteRows = false;
            this.seqGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seqGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.seqGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.seqGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colImage,
            this.colRepeats,
            this.colSyncDel,
            this.colIntOsc,
            this.colClkDiv,
            this.colImgDelay});
            this.seqGrid.Location = new System.Drawing.Point(10, 19);
            this.seqGrid.MultiSelect = false;
            this.seqGrid.Name = "seqGrid";
            this.seqGrid.Size = new System.Drawing.Size(680, 290);
            this.seqGrid.TabIndex = 0;
            this.seqGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.seqGrid_CellValueChanged);
            this.seqGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.seqGrid_CurrentCellDirtyStateChanged);
            // 
            // colImage
            // 
            this.colImage.FillWeight = 160F;
            this.colImage.HeaderText = "Image";
            this.colImage.Name = "colImage";
            // 
            // colRepeats
            // 
            this.colRepeats.HeaderText = "Repeats";
            this.colRepeats.Name = "colRepeats";
            this.colRepeats.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSyncDel
            // 
            this.colSyncDel.HeaderText = "Sync Delay (µs)";
            this.colSyncDel.Name = "colSyncDel";
            this.colSyncDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIntOsc
            // 
            this.colIntOsc.HeaderText = "Int Osc Divider";
            this.colIntOsc.Name = "colIntOsc";
            this.colIntOsc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colClkDiv
            // 
            this.colClkDiv.HeaderText = "Clock Divider";
            this.colClkDiv.Name = "colClkDiv";
            this.colClkDiv.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colImgDelay
            // 
            this.colImgDelay.HeaderText = "Image Delay (µs)";
            this.colImgDelay.Name = "colImgDelay";
            this.colImgDelay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnNewEntry
            // 
            this.btnNewEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewEntry.Location = new System.Drawing.Point(10, 317);
            this.btnNewEntry.Name = "btnNewEntry";
            this.btnNewEntry.Size = new System.Drawing.Size(84, 23);
            this.btnNewEntry.TabIndex = 1;
            this.btnNewEntry.Text = "New Entry";
            this.btnNewEntry.UseVisualStyleBackColor = true;
            this.btnNewEntry.Click += new System.EventHandler(this.btnNewEntry_Click);
            // 
            // btnDelEntry
            // 
            this.btnDelEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelEntry.Location = new System.Drawing.Point(100, 317);
            this.btnDelEntry.Name = "btnDelEntry";
            this.btnDelEntry.Size = new System.Drawing.Size(84, 23);
            this.btnDelEntry.TabIndex = 2;
            this.btnDelEntry.Text = "Delete Entry";
            this.btnDelEntry.UseVisualStyleBackColor = true;
            this.btnDelEntry.Click += new System.EventHandler(this.btnDelEntry_Click);
            // 
            // btnEntryUp
            // 
            this.btnEntryUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEntryUp.Location = new System.Drawing.Point(190, 317);
            this.btnEntryUp.Name = "btnEntryUp";
            this.btnEntryUp.Size = new System.Drawing.Size(60, 23);
            this.btnEntryUp.TabIndex = 3;
            this.btnEntryUp.Text = "Up";
            this.btnEntryUp.UseVisualStyleBackColor = true;
            this.btnEntryUp.Click += new System.EventHandler(this.btnEntryUp_Click);
            // 
            // btnEntryDown
            // 
            this.btnEntryDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEntryDown.Location = new System.Drawing.Point(256, 317);
            this.btnEntryDown.Name = "btnEntryDown";
            this.btnEntryDown.Size = new System.Drawing.Size(60, 23);
            this.btnEntryDown.TabIndex = 4;
            this.btnEntryDown.Text = "Down";
            this.btnEntryDown.UseVisualStyleBackColor = true;
            this.btnEntryDown.Click += new System.EventHandler(this.btnEntryDown_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 352);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Termination";
            // 
            // cmbSeqTerm
            // 
            this.cmbSeqTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSeqTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeqTerm.FormattingEnabled = true;
            this.cmbSeqTerm.Items.AddRange(new object[] {
            "Stop",
            "Repeat All",
            "Repeat From",
            "Repeat Index",
            "Repeat NTT"});
            this.cmbSeqTerm.Location = new System.Drawing.Point(90, 349);
            this.cmbSeqTerm.Name = "cmbSeqTerm";
            this.cmbSeqTerm.Size = new System.Drawing.Size(150, 21);
            this.cmbSeqTerm.TabIndex = 6;
            this.cmbSeqTerm.SelectedIndexChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(260, 352);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Index";
            // 
            // txtSeqTermIndex
            // 
            this.txtSeqTermIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSeqTermIndex.Location = new System.Drawing.Point(310, 349);
            this.txtSeqTermIndex.Name = "txtSeqTermIndex";
            this.txtSeqTermIndex.Size = new System.Drawing.Size(80, 20);
            this.txtSeqTermIndex.TabIndex = 8;
            this.txtSeqTermIndex.TextChanged += new System.EventHandler(this.fileProperty_Changed);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 637);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Image File Generator";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seqGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProjectAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importImageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportImageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lstImageFiles;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.Button btnNewImageFile;
        private System.Windows.Forms.Button btnDeleteImageFile;
        private System.Windows.Forms.Button btnEditImages;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRevision;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbClock;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTrigger;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblModified;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView seqGrid;
        private System.Windows.Forms.DataGridViewComboBoxColumn colImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRepeats;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSyncDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIntOsc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClkDiv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImgDelay;
        private System.Windows.Forms.Button btnNewEntry;
        private System.Windows.Forms.Button btnDelEntry;
        private System.Windows.Forms.Button btnEntryUp;
        private System.Windows.Forms.Button btnEntryDown;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbSeqTerm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtSeqTermIndex;
    }
}
