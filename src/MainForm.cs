using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    /// <summary>
    /// The main window. It holds one ImageProject, lists its image files, edits the selected
    /// file's properties and sequence table, reads and writes projects and binary image files,
    /// and owns the data the image editor shows.
    /// </summary>
    public partial class MainForm : Form
    {
        private ImageProject project = new ImageProject();
        /// <summary>
        /// Set while the selected file's values are put into the controls, so that doing so is not
        /// taken for an edit.
        /// </summary>
        private bool loadingFile = false;

        private const String projectFilter = "Compressed Image Projects (*.gz)|*.gz|XML Image Projects (*.xml)|*.xml";
        private const String imageFileFilter = "Image Files (*.ihh)|*.ihh";

        public MainForm()
        {
            InitializeComponent();
            showImageFile();
        }

        #region Project and image files

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            project = new ImageProject();
            fillFileList(-1);
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = projectFilter + "|All Files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
                openProject(dlg.FileName);
        }

        /// <summary>
        /// A name ending in .xml is read as plain XML, any other as gzip. After a failed read the
        /// list shows what the project then holds.
        /// </summary>
        internal void openProject(String name)
        {
            if (!project.ReadFromFile(name))
            {
                MessageBox.Show("The project could not be read from \"" + name + "\".", "Open Project",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            fillFileList(0);
        }

        private void saveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = projectFilter;

            if (dlg.ShowDialog() == DialogResult.OK)
                saveProject(dlg.FileName);
        }

        /// <summary>
        /// A name ending in .xml is written as plain XML, any other as gzip.
        /// </summary>
        internal void saveProject(String name)
        {
            if (!project.WriteToFile(name))
            {
                MessageBox.Show("The project could not be written to \"" + name + "\".", "Save Project",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void importImageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = imageFileFilter + "|All Files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
                importImageFile(dlg.FileName);
        }

        /// <summary>
        /// Reads a binary image file into a new image file at the end of the project; a file that
        /// can't be read leaves the project as it was.
        /// </summary>
        internal void importImageFile(String name)
        {
            ImageFile iF = new ImageFile();
            String s;

            if (iF.Import(name, out s))
            {
                project.Add(iF);
                fillFileList(project.Count - 1);
            }
            else
            {
                MessageBox.Show(s, "Import Image File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void exportImageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = imageFileFilter;

            if (dlg.ShowDialog() == DialogResult.OK)
                exportImageFile(dlg.FileName);
        }

        /// <summary>
        /// Writes the selected image file in the controller's binary format.
        /// </summary>
        internal void exportImageFile(String name)
        {
            String s;

            if (!selectedFile().Export(name, out s))
                MessageBox.Show(s, "Export Image File", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The new file goes above the selected one, or at the end when none is selected.
        /// </summary>
        private void btnNewImageFile_Click(object sender, EventArgs e)
        {
            NewImageFileName namePrompt = new NewImageFileName();

            namePrompt.Text = "Create New Image File";
            namePrompt.label1.Text = "Enter New Image File Name:";
            namePrompt.imgFileName.Text = "New Image File";

            if (DialogResult.OK == namePrompt.ShowDialog())
            {
                ImageFile iF = new ImageFile();
                iF.ImageFileName = namePrompt.imgFileName.Text;
                int index = project.Count;

                if (lstImageFiles.SelectedIndices.Count > 0)
                {
                    index = lstImageFiles.SelectedIndices[0];
                    project.Insert(index, iF);
                }
                else
                {
                    project.Add(iF);
                }

                fillFileList(index);
            }
        }

        private void btnDeleteImageFile_Click(object sender, EventArgs e)
        {
            ImageFile iF = selectedFile();

            if (DialogResult.OK == MessageBox.Show("Are you sure you want to remove Image File \""
                + iF.ImageFileName + "\" from the project?  This operation can't be undone!",
                "Delete Image File", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                int index = lstImageFiles.SelectedIndices[0];

                project.Remove(index);
                fillFileList(Math.Min(index, project.Count - 1));
            }
        }

        /// <summary>
        /// The image file selected in the list, or null when there is none.
        /// </summary>
        private ImageFile selectedFile()
        {
            if (lstImageFiles.SelectedIndices.Count == 0)
                return null;

            return project.Retrieve(lstImageFiles.SelectedIndices[0]);
        }

        /// <summary>
        /// Lists the project's image files and selects the one at select, if it exists.
        /// </summary>
        private void fillFileList(int select)
        {
            lstImageFiles.Items.Clear();

            for (int i = 0; i < project.Count; i++)
                lstImageFiles.Items.Add(project.Retrieve(i).ImageFileName);

            // Selecting an item shows it through SelectedIndexChanged.
            if ((select >= 0) && (select < project.Count))
                lstImageFiles.Items[select].Selected = true;
            else
                showImageFile();
        }

        private void lstImageFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            showImageFile();
        }

        /// <summary>
        /// Puts the selected file's properties and sequence table into the controls. With no file
        /// selected they are disabled.
        /// </summary>
        private void showImageFile()
        {
            ImageFile iF = selectedFile();
            bool fileSelected = (iF != null);

            groupBox2.Enabled = fileSelected;
            groupBox3.Enabled = fileSelected;
            btnDeleteImageFile.Enabled = fileSelected;
            btnEditImages.Enabled = fileSelected;
            exportImageFileToolStripMenuItem.Enabled = fileSelected;

            if (!fileSelected)
                return;

            loadingFile = true;
            txtFileName.Text = iF.ImageFileName;
            txtAuthor.Text = iF.Author;
            txtCompany.Text = iF.Company;
            txtRevision.Text = iF.Revision;
            txtDescription.Text = iF.Description;
            cmbClock.SelectedIndex = (int)iF.Clock;
            cmbTrigger.SelectedIndex = (int)iF.Trigger;
            lblCreated.Text = iF.Created;
            lblModified.Text = iF.Modified;
            cmbSeqTerm.SelectedIndex = (int)iF.SeqTerm;
            txtSeqTermIndex.Text = iF.SeqTermIndex.ToString();
            loadingFile = false;

            fillSeqGrid(iF);
        }

        /// <summary>
        /// Every edit of a property, the termination included, goes to the selected file at once
        /// and stamps it modified. An index that doesn't parse is not taken.
        /// </summary>
        private void fileProperty_Changed(object sender, EventArgs e)
        {
            ImageFile iF = selectedFile();
            int termIndex;

            if (loadingFile || (iF == null))
                return;

            iF.ImageFileName = txtFileName.Text;
            iF.Author = txtAuthor.Text;
            iF.Company = txtCompany.Text;
            iF.Revision = txtRevision.Text;
            iF.Description = txtDescription.Text;
            iF.Clock = (ImageFile.ImgClock)cmbClock.SelectedIndex;
            iF.Trigger = (ImageFile.ImgTrigger)cmbTrigger.SelectedIndex;
            iF.SeqTerm = (SeqEntry.SeqTermType)cmbSeqTerm.SelectedIndex;
            if (Int32.TryParse(txtSeqTermIndex.Text, out termIndex))
                iF.SeqTermIndex = termIndex;
            iF.Modified = DateTime.Now.ToString();

            lblModified.Text = iF.Modified;
            lstImageFiles.SelectedItems[0].Text = iF.ImageFileName;
        }

        /// <summary>
        /// Opens the image editor on the selected file; afterwards the sequence table offers the
        /// images as they now are.
        /// </summary>
        private void btnEditImages_Click(object sender, EventArgs e)
        {
            using (ImageEditForm imgEditor = createImageEditor())
            {
                imgEditor.ShowDialog();
            }

            showImageFile();
        }

        /// <summary>
        /// An image editor listing the selected file's images, with this form answering its
        /// ImageDataUpdated events.
        /// </summary>
        internal ImageEditForm createImageEditor()
        {
            ImageFile iF = selectedFile();
            List<imgTableElem> imgs = new List<imgTableElem>();

            for (int i = 0; i < iF.Count; i++)
            {
                OBVATOImage img = iF.getImage(i);
                imgs.Add(new imgTableElem(img.Name, img.Index, img.PointCount));
            }

            ImageEditForm imgEditor = new ImageEditForm();
            imgEditor.LoadImgTable(imgs);
            imgEditor.ImageDataUpdated += new ImageEditForm.ImageDataUpdateHandler(this.imageDataUpdateHandler);

            return imgEditor;
        }

        #endregion

        #region Sequence table

        /// <summary>
        /// Refills the grid: the image choices are the file's image names, and each row is filled
        /// by an EntryGet. A name the file doesn't hold shows as an empty choice.
        /// </summary>
        private void fillSeqGrid(ImageFile iF)
        {
            seqGrid.CellValueChanged -= new DataGridViewCellEventHandler(seqGrid_CellValueChanged);

            seqGrid.Rows.Clear();
            colImage.Items.Clear();

            for (int i = 0; i < iF.Count; i++)
                colImage.Items.Add(iF.getImage(i).Name);

            if (iF.SeqCount > 0)
                seqGrid.Rows.Add(iF.SeqCount);

            for (int i = 0; i < iF.SeqCount; i++)
                seqDataUpdateHandler(this, new SeqDataUpdateEventArgs(SeqDataUpdateEventArgs.eType.EntryGet, i));

            seqGrid.CellValueChanged += new DataGridViewCellEventHandler(seqGrid_CellValueChanged);
        }

        /// <summary>
        /// Applies one sequence table change to the selected file's SeqList. EntryGet fills grid
        /// row Index from the list and EntryPut stores it back; a cell that doesn't parse leaves
        /// its value as it was.
        /// </summary>
        internal void seqDataUpdateHandler(object sender, SeqDataUpdateEventArgs e)
        {
            ImageFile iF = selectedFile();
            List<SeqEntry> seq = iF.SeqList;
            int i = e.Index;
            SeqEntry entry;
            DataGridViewRow row;

            switch (e.eventType)
            {
                case SeqDataUpdateEventArgs.eType.NewEntry:
                    seq.Insert(i, new SeqEntry());
                    break;

                case SeqDataUpdateEventArgs.eType.DelEntry:
                    seq.RemoveAt(i);
                    break;

                case SeqDataUpdateEventArgs.eType.EntryUp:
                    entry = seq[i];
                    seq.RemoveAt(i);
                    seq.Insert(i - 1, entry);
                    break;

                case SeqDataUpdateEventArgs.eType.EntryDown:
                    entry = seq[i];
                    seq.RemoveAt(i);
                    seq.Insert(i + 1, entry);
                    break;

                case SeqDataUpdateEventArgs.eType.EntryGet:
                    entry = seq[i];
                    row = seqGrid.Rows[i];
                    row.Cells[0].Value = colImage.Items.Contains(entry.Name) ? entry.Name : null;
                    row.Cells[1].Value = entry.Rpts.ToString();
                    row.Cells[2].Value = entry.SyncDel.ToString();
                    row.Cells[3].Value = entry.IntOsc.ToString();
                    row.Cells[4].Value = entry.ClkDiv.ToString();
                    row.Cells[5].Value = entry.ImgDelay.ToString();
                    return;

                case SeqDataUpdateEventArgs.eType.EntryPut:
                    entry = seq[i];
                    row = seqGrid.Rows[i];
                    int intVal;
                    double dblVal;

                    if (row.Cells[0].Value != null)
                        entry.Name = (String)row.Cells[0].Value;
                    if (Int32.TryParse((String)row.Cells[1].Value, out intVal))
                        entry.Rpts = intVal;
                    if (Double.TryParse((String)row.Cells[2].Value, out dblVal))
                        entry.SyncDel = dblVal;
                    if (Double.TryParse((String)row.Cells[3].Value, out dblVal))
                        entry.IntOsc = dblVal;
                    if (Int32.TryParse((String)row.Cells[4].Value, out intVal))
                        entry.ClkDiv = intVal;
                    if (Double.TryParse((String)row.Cells[5].Value, out dblVal))
                        entry.ImgDelay = dblVal;
                    break;
            }

            iF.Modified = DateTime.Now.ToString();
            lblModified.Text = iF.Modified;
        }

        /// <summary>
        /// An edited row is stored, then shown again as stored.
        /// </summary>
        private void seqGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            seqGrid.CellValueChanged -= new DataGridViewCellEventHandler(seqGrid_CellValueChanged);
            seqDataUpdateHandler(this, new SeqDataUpdateEventArgs(SeqDataUpdateEventArgs.eType.EntryPut, e.RowIndex));
            seqDataUpdateHandler(this, new SeqDataUpdateEventArgs(SeqDataUpdateEventArgs.eType.EntryGet, e.RowIndex));
            seqGrid.CellValueChanged += new DataGridViewCellEventHandler(seqGrid_CellValueChanged);
        }

        /// <summary>
        /// A choice of image is stored as soon as it is made, not only when the cell is left.
        /// </summary>
        private void seqGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (seqGrid.IsCurrentCellDirty && (seqGrid.CurrentCell.ColumnIndex == 0))
                seqGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Raises one change of the table, refills the grid and puts the current row at newRow.
        /// </summary>
        private void changeSeqTable(SeqDataUpdateEventArgs.eType type, int index, int newRow)
        {
            ImageFile iF = selectedFile();

            seqDataUpdateHandler(this, new SeqDataUpdateEventArgs(type, index));
            fillSeqGrid(iF);

            if ((newRow >= 0) && (newRow < seqGrid.RowCount))
                seqGrid.CurrentCell = seqGrid[0, newRow];
        }

        /// <summary>
        /// The current row of the grid, or -1.
        /// </summary>
        private int currentSeqRow()
        {
            return (seqGrid.CurrentCell == null) ? -1 : seqGrid.CurrentCell.RowIndex;
        }

        /// <summary>
        /// A new entry goes at the end of the table.
        /// </summary>
        private void btnNewEntry_Click(object sender, EventArgs e)
        {
            int count = seqGrid.RowCount;

            changeSeqTable(SeqDataUpdateEventArgs.eType.NewEntry, count, count);
        }

        private void btnDelEntry_Click(object sender, EventArgs e)
        {
            int i = currentSeqRow();

            if (i >= 0)
                changeSeqTable(SeqDataUpdateEventArgs.eType.DelEntry, i, Math.Min(i, seqGrid.RowCount - 2));
        }

        private void btnEntryUp_Click(object sender, EventArgs e)
        {
            int i = currentSeqRow();

            if (i > 0)
                changeSeqTable(SeqDataUpdateEventArgs.eType.EntryUp, i, i - 1);
        }

        private void btnEntryDown_Click(object sender, EventArgs e)
        {
            int i = currentSeqRow();

            if ((i >= 0) && (i < seqGrid.RowCount - 1))
                changeSeqTable(SeqDataUpdateEventArgs.eType.EntryDown, i, i + 1);
        }

        #endregion

        #region Image editor owner

        /// <summary>
        /// Answers the image editor, which keeps no image data: every change it makes and every
        /// cell it shows comes through here, for the selected file. e.imgTable.Index is the
        /// image's position in the file, which the file keeps equal to its Index. Returns the
        /// cell text for CellGet and "" for the rest.
        /// </summary>
        internal String imageDataUpdateHandler(object sender, ImageDataUpdateEventArgs e)
        {
            ImageEditForm imgEditor = (ImageEditForm)sender;
            ImageFile iF = selectedFile();
            ImageDataCellIndex cell = e.imgCell;
            int index = e.imgTable.Index;

            if (e.eventType == ImageDataUpdateEventArgs.eType.NewImage)
            {
                OBVATOImage newImg = new OBVATOImage();
                newImg.Name = e.imgTable.Name;
                newImg.Index = index;
                newImg.PointCount = e.imgTable.Points;
                iF.InsertImage(index, newImg);
                iF.Modified = DateTime.Now.ToString();
                return "";
            }

            OBVATOImage img = iF.getImage(index);

            switch (e.eventType)
            {
                case ImageDataUpdateEventArgs.eType.DelImage:
                    iF.RemoveImage(index);
                    break;

                case ImageDataUpdateEventArgs.eType.ImageUp:
                    iF.AdvanceImage(index);
                    break;

                case ImageDataUpdateEventArgs.eType.ImageDown:
                    iF.RetardImage(index);
                    break;

                case ImageDataUpdateEventArgs.eType.ImageChange:
                    img.Name = e.imgTable.Name;
                    break;

                case ImageDataUpdateEventArgs.eType.ImageGet:
                    imgEditor.ChannelCount = img.Channels;
                    imgEditor.imgSyncType = img.SyncType;
                    for (int b = 0; b < 12; b++)
                        imgEditor.setSDORCheckState(b, img.getSDORBit(b));
                    for (int ch = 0; ch < 4; ch++)
                        imgEditor.setSDORControl(ch, img.getSDORCtrl(ch));
                    imgEditor.imgDescription = img.Desc;
                    imgEditor.setNumPts(img.PointCount);
                    return "";

                case ImageDataUpdateEventArgs.eType.ImagePut:
                    img.Channels = imgEditor.ChannelCount;
                    img.SyncType = imgEditor.imgSyncType;
                    for (int b = 0; b < 12; b++)
                        img.setSDORBit(b, imgEditor.getSDORCheckState(b));
                    for (int ch = 0; ch < 4; ch++)
                        img.setSDORCtrl(ch, imgEditor.getSDORControl(ch));
                    img.Desc = imgEditor.imgDescription;
                    break;

                case ImageDataUpdateEventArgs.eType.CellGet:
                    // The grid can ask for rows it has just grown before RefreshRows arrives.
                    if (cell.Row >= img.PointCount)
                        return "";
                    return imgEditor.fmtCellContents(img.PointList[cell.Row], cell.Channel, cell.Row, cell.Col);

                case ImageDataUpdateEventArgs.eType.CellPut:
                    img.PointList[cell.Row].copyElem(cell.Channel, cell.Col,
                        imgEditor.parseCellContents(cell.Channel, cell.Row, cell.Col, cell.Value));
                    break;

                case ImageDataUpdateEventArgs.eType.RefreshRows:
                    img.PointCount = e.imgTable.Points;
                    break;

                case ImageDataUpdateEventArgs.eType.InsertRows:
                    img.PointInsert(cell.Row, e.imgTable.Points);
                    break;

                case ImageDataUpdateEventArgs.eType.DeleteRows:
                    img.PointRemove(cell.Row, e.imgTable.Points);
                    break;

                case ImageDataUpdateEventArgs.eType.ArrayPut:
                    for (int k = 0; (k < imgEditor.arrayPoint.Count) && (cell.Row + k < img.PointCount); k++)
                        img.PointList[cell.Row + k].copyElem(cell.Channel, cell.Col, imgEditor.arrayPoint[k]);
                    break;

                case ImageDataUpdateEventArgs.eType.ArrayCopy:
                    for (int r = cell.Row; r <= e.imgCell2.Row; r++)
                        img.PointList[r].copyElemChannel(e.imgCell2.Channel, cell.Channel, cell.Col);
                    break;

                case ImageDataUpdateEventArgs.eType.UpdatePlot:
                    for (int ch = 0; ch < img.Channels; ch++)
                    {
                        List<double> plotData = new List<double>();
                        foreach (imgPoint p in img.PointList)
                            plotData.Add(imgEditor.getCellContentsAsDouble(p, ch, cell.Col));
                        imgEditor.UpdatePlotData(ch, plotData);
                    }
                    return "";

                case ImageDataUpdateEventArgs.eType.AmplCompDDS:
                    compensateAmplitude(img, cell.Value);
                    break;

                case ImageDataUpdateEventArgs.eType.PhaseCalc:
                    calcBeamSteering(img, e.imgPhase);
                    break;

                case ImageDataUpdateEventArgs.eType.PowerProg:
                    programPower(img, imgEditor.arrayPoint, imgEditor.aODPowerProgInterpType);
                    break;
            }

            iF.Modified = DateTime.Now.ToString();

            // ArrayPut and the tool events listed after it change points the grid may be showing.
            if (e.eventType >= ImageDataUpdateEventArgs.eType.ArrayPut)
                imgEditor.refreshVisibleRows();

            return "";
        }

        /// <summary>
        /// Undoes the DAC's sin(x)/x roll-off. value is the upper scale (raw amplitude) or "No
        /// Override"; minSinc is sin(πx)/(πx) at the image's highest frequency as a fraction x of
        /// the clock, so a point at that frequency keeps its amplitude (or gets the upper scale).
        /// </summary>
        private void compensateAmplitude(OBVATOImage img, String value)
        {
            bool overrideAmpl = (value != "No Override");
            uint upperScale = 0;

            if (overrideAmpl)
                UInt32.TryParse(value, out upperScale);

            double x = img.getMaxFreq() / Math.Pow(2.0, 32.0);
            double minSinc = (x == 0) ? 1.0 : Math.Sin(Math.PI * x) / (Math.PI * x);

            foreach (imgPoint p in img.PointList)
            {
                for (int ch = 0; ch < img.Channels; ch++)
                    p.scaleAmpl(ch, minSinc, upperScale, overrideAmpl);
            }
        }

        /// <summary>
        /// Sets each channel's phase for beam steering. The phase step between adjacent transducer
        /// elements that keeps the Bragg condition is λ·s·f·(fB − f) / (2·n·v²) cycles, with λ in
        /// mm, s the element pitch in mm, f in MHz and v in mm/µs; thetaError is the part without
        /// the frequencies.
        /// </summary>
        private void calcBeamSteering(OBVATOImage img, imgPhaseCalc calc)
        {
            double thetaError = (calc.Wavelength / 1000.0) * calc.GeomConst
                / (2.0 * calc.RefrIndex * calc.Velocity * calc.Velocity);

            foreach (imgPoint p in img.PointList)
            {
                for (int ch = 0; ch < img.Channels; ch++)
                    p.calcPhase(ch, thetaError, calc.BraggFreq, calc.XYAxis);
            }
        }

        /// <summary>
        /// Sets every point's amplitude from the power table (frequency and raw amplitude per row):
        /// interpType 0 interpolates linearly between the two rows around the point's frequency,
        /// holding the end rows beyond the table; 1 follows a cubic spline through the rows. An
        /// empty table changes nothing.
        /// </summary>
        private void programPower(OBVATOImage img, List<imgPoint> powerTable, int interpType)
        {
            if (powerTable.Count == 0)
                return;

            List<imgPoint> table = new List<imgPoint>(powerTable);
            table.Sort((a, b) => a.Frequency.CompareTo(b.Frequency));

            if (interpType == 1)
            {
                double[] freqs = new double[table.Count];
                double[] ampls = new double[table.Count];

                for (int k = 0; k < table.Count; k++)
                {
                    freqs[k] = table[k].Frequency;
                    ampls[k] = table[k].Amplitude;
                }

                CubicSpline spline = new CubicSpline(freqs, ampls);

                foreach (imgPoint p in img.PointList)
                {
                    for (int ch = 0; ch < img.Channels; ch++)
                        p.cubicInterpAmpl(ch, spline);
                }

                return;
            }

            foreach (imgPoint p in img.PointList)
            {
                for (int ch = 0; ch < img.Channels; ch++)
                {
                    p.Channel = ch;
                    int hi = table.FindIndex(t => t.Frequency >= p.Frequency);

                    if (hi < 0)
                        hi = table.Count - 1;

                    int lo = ((hi > 0) && (table[hi].Frequency > p.Frequency)) ? hi - 1 : hi;

                    p.linInterpAmpl(ch, table[lo].Frequency, table[hi].Frequency, table[lo].Amplitude, table[hi].Amplitude);
                }
            }
        }

        #endregion
    }
}
