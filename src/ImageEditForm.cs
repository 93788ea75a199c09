/*
 * Runs an image editor window that keeps no image data of its own. On the left is a list of
 * images; on the right, a virtual grid shows the sync, frequency, amplitude and phase of each
 * point of the selected image, for the chosen channel tab. Each read and write goes out through
 * the ImageDataUpdated event. Its ImageDataUpdateEventArgs carries an eType naming the action and
 * an imgTableElem built from the selected list row (name, index, point count). The grid asks for
 * each visible cell with CellGet and sends edits back with CellPut. Bulk tools fill the public
 * arrayPoint list and then raise ArrayPut or PowerProg for the handler to read. A list item named
 * "<Placeholder>" stands in when there are no images; it disables the editing controls and is
 * never reported. Many methods detach grid or list handlers around changes they make themselves,
 * so those changes are not handled a second time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    public partial class ImageEditForm : Form
    {
        /// <summary>
        /// Index in imgListView of the image last selected. When the selection becomes empty, it
        /// names the item whose state is sent back with ImagePut. Create, Move Up and Move Down
        /// shift it so it keeps pointing at the same item after that item moves.
        /// </summary>
        private int imgListViewCurrentSelection;
        /// <summary>
        /// Holds the display radix or unit chosen for each column (syncPref, freqPref, amplPref,
        /// phasePref). These choices decide how cells are formatted and parsed, the column
        /// headings, the function generator's unit labels and the plot titles.
        /// </summary>
        private ImgEditPrefs imgEditPrefs = new ImgEditPrefs();
        /// <summary>
        /// The tool dialogs are created once with the form and reused. Whatever a user set in them
        /// is still there the next time the dialog opens. The point count is pushed into copyPoints
        /// and funcGen each time the row count changes.
        /// </summary>
        private ImportExcelForm importExcel = new ImportExcelForm();
        private copyPointForm copyPoints = new copyPointForm();
        private ImagePlotterForm imgPlotter = new ImagePlotterForm();
        private FuncGenForm funcGen = new FuncGenForm();
        private BeamSteeringForm beamSteer = new BeamSteeringForm();
        private AmplCompForm amplComp = new AmplCompForm();
        private PowerProgramForm powerProg = new PowerProgramForm();
        /// <summary>
        /// Turns cell text into numbers for parseCellContents, and rewrites edited or pasted text
        /// into each column's radix in dataGrid_CellValueChanged.
        /// </summary>
        private obvaToCellFormatter fmt = new obvaToCellFormatter();

        /// <summary>
        /// Staging list for bulk writes: it is cleared, filled, and then an ArrayPut or PowerProg
        /// event is raised. The handler reads the points from here, so its contents are valid only
        /// during that call.
        /// </summary>
        public List<imgPoint> arrayPoint = new List<imgPoint>();

        public ImageEditForm()
        {
            // Only builds the controls. Images arrive later through LoadImgTable, and
            // ImageEditForm_Load then picks the first one or the placeholder.
            InitializeComponent();
        }

        /// <summary>
        /// OK button. It reports the selected image once more with ImagePut before closing, so the
        /// handler can take the current state from the form. When the placeholder or nothing is
        /// selected, it only closes.
        /// </summary>
        private void btnImgEdClose_Click(object sender, EventArgs e)
        {
            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    // The three list columns hold name, index and point count. Int32.Parse would
                    // throw on the empty strings in the placeholder row, which is why that row is
                    // excluded first.
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImagePut, imgTab);
                    ImageDataUpdated(this, args);
                }
            }

            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The handler returns a string. Only the CellGet request uses it, as the text of the
        /// requested cell; every other raise ignores the result.
        /// </summary>
        public delegate String ImageDataUpdateHandler(object sender, ImageDataUpdateEventArgs e);
        /// <summary>
        /// Every raise in this class calls the event directly. A handler must therefore be attached
        /// before the form is used; with none, the call throws NullReferenceException.
        /// </summary>
        public event ImageDataUpdateHandler ImageDataUpdated;

        /// <summary>
        /// Copies the master box's state to all twelve bit boxes. The designer wires no handler to
        /// the bit boxes, so setting them does nothing further.
        /// </summary>
        private void btnSDORAll_CheckedChanged(object sender, EventArgs e)
        {
            btnSDOR0.Checked = btnSDORAll.Checked;
            btnSDOR1.Checked = btnSDORAll.Checked;
            btnSDOR2.Checked = btnSDORAll.Checked;
            btnSDOR3.Checked = btnSDORAll.Checked;
            btnSDOR4.Checked = btnSDORAll.Checked;
            btnSDOR5.Checked = btnSDORAll.Checked;
            btnSDOR6.Checked = btnSDORAll.Checked;
            btnSDOR7.Checked = btnSDORAll.Checked;
            btnSDOR8.Checked = btnSDORAll.Checked;
            btnSDOR9.Checked = btnSDORAll.Checked;
            btnSDOR10.Checked = btnSDORAll.Checked;
            btnSDOR11.Checked = btnSDORAll.Checked;
        }
        
        /// <summary>
        /// Maps bit numbers 0 to 11 to their check boxes. Any other number reads as false.
        /// </summary>
        public bool getSDORCheckState(int idx)
        {
            switch (idx)
            {
                case 0: return btnSDOR0.Checked;
                case 1: return btnSDOR1.Checked;
                case 2: return btnSDOR2.Checked;
                case 3: return btnSDOR3.Checked;
                case 4: return btnSDOR4.Checked;
                case 5: return btnSDOR5.Checked;
                case 6: return btnSDOR6.Checked;
                case 7: return btnSDOR7.Checked;
                case 8: return btnSDOR8.Checked;
                case 9: return btnSDOR9.Checked;
                case 10: return btnSDOR10.Checked;
                case 11: return btnSDOR11.Checked;
            }

            return false;
        }

        /// <summary>
        /// Bit numbers outside 0 to 11 are ignored.
        /// </summary>
        public void setSDORCheckState(int idx, bool state)
        {
            switch (idx)
            {
                    
                case 0: btnSDOR0.Checked = state; break;
                case 1: btnSDOR1.Checked = state; break;
                case 2: btnSDOR2.Checked = state; break;
                case 3: btnSDOR3.Checked = state; break;
                case 4: btnSDOR4.Checked = state; break;
                case 5: btnSDOR5.Checked = state; break;
                case 6: btnSDOR6.Checked = state; break;
                case 7: btnSDOR7.Checked = state; break;
                case 8: btnSDOR8.Checked = state; break;
                case 9: btnSDOR9.Checked = state; break;
                case 10: btnSDOR10.Checked = state; break;
                case 11: btnSDOR11.Checked = state; break;
            }

        }

        /// <summary>
        /// Reads a channel's sync selection. The combo's item position is cast straight to
        /// OBVATOImage.SDORCtrl, so the item order in the designer and the enum's numbering must
        /// agree.
        /// </summary>
        public OBVATOImage.SDORCtrl getSDORControl(int channel)
        {
            switch (channel)
            {
                case 0:
                    // Enum.IsDefined rejects -1 (nothing chosen) and any position with no matching
                    // enum member. Both cases break out of the switch and end at the NoSync return
                    // below.
                    if (Enum.IsDefined(typeof(OBVATOImage.SDORCtrl), ch0SyncSel.SelectedIndex))
                        return (OBVATOImage.SDORCtrl)ch0SyncSel.SelectedIndex;
                    break;

                case 1:
                    if (Enum.IsDefined(typeof(OBVATOImage.SDORCtrl), ch1SyncSel.SelectedIndex))
                        return (OBVATOImage.SDORCtrl)ch1SyncSel.SelectedIndex;
                    break;

                case 2:
                    if (Enum.IsDefined(typeof(OBVATOImage.SDORCtrl), ch2SyncSel.SelectedIndex))
                        return (OBVATOImage.SDORCtrl)ch2SyncSel.SelectedIndex;
                    break;

                case 3:
                    if (Enum.IsDefined(typeof(OBVATOImage.SDORCtrl), ch3SyncSel.SelectedIndex))
                        return (OBVATOImage.SDORCtrl)ch3SyncSel.SelectedIndex;
                    break;

                // A channel number outside 0 to 3 also gives NoSync.
                default: return (OBVATOImage.SDORCtrl.NoSync);
            }
            return (OBVATOImage.SDORCtrl.NoSync);
        }

        /// <summary>
        /// Inverse of getSDORControl: the enum value becomes the combo position. A value beyond the
        /// four items makes ComboBox throw ArgumentOutOfRangeException. Channels outside 0 to 3 are
        /// ignored.
        /// </summary>
        public void setSDORControl(int channel, OBVATOImage.SDORCtrl val)
        {
            switch (channel)
            {
                case 0: ch0SyncSel.SelectedIndex = (int)val; break;
                case 1: ch1SyncSel.SelectedIndex = (int)val; break;
                case 2: ch2SyncSel.SelectedIndex = (int)val; break;
                case 3: ch3SyncSel.SelectedIndex = (int)val; break;
            }
        }
        /// <summary>
        /// Text of the point-count box when it last got focus. Each rejected entry puts this text
        /// back.
        /// </summary>
        string prevTextNumPts;
        /// <summary>
        /// Return commits a typed point count at once, with the same checks as
        /// textNumPts_Validated. Handled and SuppressKeyPress keep the key from reaching the text
        /// box.
        /// </summary>
        private void textNumPts_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;

                int val;

                // Text that does not parse as an Int32, including an empty box or a number past
                // int.MaxValue, is refused here.
                if (!Int32.TryParse(textNumPts.Text, out val))
                {
                    MessageBox.Show("Invalid Input!", "Parse Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                // The limits are at least 2 points; at most 2,000,000 with one or two channels and
                // 1,000,000 with three or four. Example: with chanCount at 3, an entry of
                // 1,500,000 passes this check, fails the last one, shows the 1,000,000 message and
                // restores the old text.
                if (val < 2)
                {
                    MessageBox.Show("Minimum Number of Points is 2", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                if (chanCount.Value <= 2 && val > 2000000)
                {
                    MessageBox.Show("Maximum Number of Points is 2,000,000", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                if (chanCount.Value > 2 && val > 1000000)
                {
                    MessageBox.Show("Maximum Number of Points is 1,000,000", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                // Only an entry that passed every limit reaches the grid and the handler.
                changeNumberRows(val);
            }
        }

        /// <summary>
        /// The designer wires this handler to both Leave and Validated, so leaving the box can run
        /// it twice. The second run finds the grid already at the entered count, so it does not
        /// warn again; it rebuilds the rows and raises RefreshRows once more.
        /// </summary>
        private void textNumPts_Validated(object sender, EventArgs e)
        {
            // The box is disabled while the placeholder is selected. There is then no image to
            // resize, and changeNumberRows would have no real row to report.
            if (textNumPts.Enabled)
            {
                int val;

                if (!Int32.TryParse(textNumPts.Text, out val))
                {
                    MessageBox.Show("Invalid Input!", "Parse Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                if (val < 2)
                {
                    MessageBox.Show("Minimum Number of Points is 2", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                if (chanCount.Value <= 2 && val > 2000000)
                {
                    MessageBox.Show("Maximum Number of Points is 2,000,000", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                if (chanCount.Value > 2 && val > 1000000)
                {
                    MessageBox.Show("Maximum Number of Points is 1,000,000", "Out of Range",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textNumPts.Text = prevTextNumPts;
                    return;
                }

                changeNumberRows(val);
            }
        }

        /// <summary>
        /// Saves the text on entry so an invalid edit can be undone.
        /// </summary>
        private void textNumPts_Enter(object sender, EventArgs e)
        {
            prevTextNumPts = textNumPts.Text;
        }

        /// <summary>
        /// Applies a validated point count to the selected image; an item must be selected. The new
        /// count is written into the list's points column first, so the imgTableElem raised at the
        /// end carries the new total.
        /// </summary>
        private void changeNumberRows(int numPts)
        {
            ListViewItem item = imgListView.SelectedItems[0];
            imgListView.SelectedItems[0].SubItems[2].Text = textNumPts.Text;
            int curPts = dataGrid.RowCount;

            // Shrinking asks first. Example: the grid has 10 rows and 6 is entered; answering No
            // puts 10 back into both the list column and the text box and leaves the data alone.
            if (curPts > numPts)
            {
                if (DialogResult.No == MessageBox.Show("Reducing Row Count could lead to loss of data. Proceed?",
                    "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                {
                    item.SubItems[2].Text = textNumPts.Text = curPts.ToString();
                    return;
                }
            }
            // setNumPts clears and re-adds the rows, so the virtual grid asks for every visible
            // cell again.
            setNumPts(numPts);

            // RefreshRows tells the handler the image's new total point count, taken from the list
            // column set above.
            if (item.Name != "<Placeholder>")
            {
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text), Int32.Parse(item.SubItems[2].Text));
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.RefreshRows, imgTab);
                ImageDataUpdated(this, args);
            }
        }

        /// <summary>
        /// Inserts numPts blank rows at startRow, for context-menu inserts and appending imports.
        /// The new total is computed from the text box, not from the grid. Only the upper limits
        /// are checked, since the count can only grow.
        /// </summary>
        private bool insertRows(int startRow, int numPts)
        {
            ListViewItem item = imgListView.SelectedItems[0];
            int curPts = Int32.Parse(textNumPts.Text);
            curPts += numPts;

             if (chanCount.Value <= 2 && curPts > 2000000)
             {
                 MessageBox.Show("Maximum Number of Points is 2,000,000", "Out of Range",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 return false;
             }

            if (chanCount.Value > 2 && curPts > 1000000)
            {
                MessageBox.Show("Maximum Number of Points is 1,000,000", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Example: 10 points and 3 inserted at row 4 make the box read 13. Rows 4 to 6 become
            // new and the old rows 4 to 9 move to 7 to 12.
            textNumPts.Text = curPts.ToString();
            copyPoints.PointCount = curPts;
            funcGen.PointCount = curPts;

            imgListView.SelectedItems[0].SubItems[2].Text = textNumPts.Text;
            // Rows.Insert(index, count) adds count empty rows in one call. The virtual grid
            // fetches their values on its next paint.
            dataGrid.Rows.Insert(startRow, numPts);

            if (item.Name != "<Placeholder>")
            {
                // For InsertRows the points field carries the number of rows inserted, not the
                // image's new total. The insertion row goes in the cell index, with column 0 and
                // the current tab's channel.
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text), numPts);
                ImageDataCellIndex dataCell = new ImageDataCellIndex(channelTab.SelectedIndex, startRow, 0);
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.InsertRows, imgTab, dataCell);
                ImageDataUpdated(this, args);
            }

            return true;
        }

        /// <summary>
        /// Removes numPts rows starting at startRow, as long as at least 2 points remain. Example:
        /// 5 points less 4 leaves 1, so the call is refused and returns false.
        /// </summary>
        private bool deleteRows(int startRow, int numPts)
        {
            ListViewItem item = imgListView.SelectedItems[0];
            int curPts = Int32.Parse(textNumPts.Text);
            curPts -= numPts;

            if(curPts < 2)
            {
                MessageBox.Show("Minimum Number of Points is 2", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The cell-value handlers are detached while the grid is rebuilt and the handler is
            // told. The grid therefore neither asks for nor pushes values while its row count and
            // the handler's data disagree.
            dataGrid.CellValueChanged          -= new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            dataGrid.CellValueNeeded           -= new DataGridViewCellValueEventHandler(dataGrid_CellValueNeeded);
            dataGrid.CellValuePushed           -= new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);

            // The grid is rebuilt at the shorter length rather than having rows removed. Which
            // rows go is left to the handler, from startRow and numPts.
            setNumPts(curPts);
            imgListView.SelectedItems[0].SubItems[2].Text = textNumPts.Text;

            if (item.Name != "<Placeholder>")
            {
                // As with InsertRows, the points field here is the number of rows removed, not the
                // remaining total.
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text), numPts);
                ImageDataCellIndex dataCell = new ImageDataCellIndex(channelTab.SelectedIndex, startRow, 0);
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.DeleteRows, imgTab, dataCell);
                ImageDataUpdated(this, args);
            }

            // Reattached only after the handler has dropped the rows, so later requests read the
            // shortened data.
            dataGrid.CellValueChanged += new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
            dataGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGrid_CellValueNeeded);
            dataGrid.CellValuePushed += new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);

            return true;
        }

        /// <summary>
        /// Adds numPts rows after the last row, for imports that append with no rows selected.
        /// Unlike insertRows it raises RefreshRows with the new total, because nothing before the
        /// end moves.
        /// </summary>
        private bool appendRows(int numPts)
        {
            ListViewItem item = imgListView.SelectedItems[0];
            int curPts = Int32.Parse(textNumPts.Text);
            curPts += numPts;

            if (chanCount.Value <= 2 && curPts > 2000000)
            {
                MessageBox.Show("Maximum Number of Points is 2,000,000", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (chanCount.Value > 2 && curPts > 1000000)
            {
                MessageBox.Show("Maximum Number of Points is 1,000,000", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            textNumPts.Text = curPts.ToString();
            copyPoints.PointCount = curPts;
            funcGen.PointCount = curPts;

            imgListView.SelectedItems[0].SubItems[2].Text = textNumPts.Text;
            // Rows.Add(count) appends count empty rows.
            dataGrid.Rows.Add(numPts);

            if (item.Name != "<Placeholder>")
            {
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text,
                    Int32.Parse(item.SubItems[1].Text), Int32.Parse(item.SubItems[2].Text));
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.RefreshRows, imgTab);
                ImageDataUpdated(this, args);
            }

            return true;
        }

        /// <summary>
        /// Sets the point count outright for an import that replaces the data. It checks only the
        /// upper limits against the requested count. A false return makes the caller abandon the
        /// import before any data is sent.
        /// </summary>
        private bool setNumberRows(int numPts)
        {
            if (chanCount.Value <= 2 && numPts > 2000000)
            {
                MessageBox.Show("Maximum Number of Points is 2,000,000", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (chanCount.Value > 2 && numPts > 1000000)
            {
                MessageBox.Show("Maximum Number of Points is 1,000,000", "Out of Range",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            ListViewItem item = imgListView.SelectedItems[0];
            // The list column is updated before setNumPts, so the RefreshRows below reports the
            // new total.
            imgListView.SelectedItems[0].SubItems[2].Text = numPts.ToString();
            setNumPts(numPts);

            if (item.Name != "<Placeholder>")
            {
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text,
                    Int32.Parse(item.SubItems[1].Text), Int32.Parse(item.SubItems[2].Text));
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.RefreshRows, imgTab);
                ImageDataUpdated(this, args);
            }

            return true;
        }

        /// <summary>
        /// Clears and rebuilds the grid with exactly numPts rows. It then keeps the text box and the
        /// copy and function-generator dialogs in step. numPts must be at least 1, or Add throws.
        /// Rows are added by count, not copied from row 0: under Mono copied rows paint their
        /// first column blank.
        /// </summary>
        public void setNumPts(int numPts)
        {
            dataGrid.Rows.Clear();
            dataGrid.Rows.Add(numPts);
            textNumPts.Text = numPts.ToString();
            copyPoints.PointCount = numPts;
            funcGen.PointCount = numPts;
        }

        /// <summary>
        /// Parses the box. The validation handlers put the old text back on any bad entry, so the
        /// box normally holds a number.
        /// </summary>
        public int getNumPts()
        {
            return Int32.Parse(textNumPts.Text);
        }

        /// <summary>
        /// Runs once the form is shown and picks the starting state. With an empty list it enters
        /// placeholder mode: controls off, default channel count, sync style, sync selections and
        /// bits. Otherwise it selects the first image.
        /// </summary>
        private void ImageEditForm_Load(object sender, EventArgs e)
        {
            enableImageEditorColumns((int)chanCount.Value);

            if (imgListView.Items.Count == 0)
            {
                // Controls are disabled before the defaults are set. ChannelCount's setter
                // triggers chanCount_ValueChanged, which adjusts tabs that are already inactive.
                setAllControls(false);
                ListViewItem dummyItem = new ListViewItem(new String[] { "<No Images in Image File>", "", "" });
                // The item's Name is the key every handler compares against to skip the
                // placeholder. It also lets ListView.Items.Find locate it.
                dummyItem.Name = "<Placeholder>";
                imgListView.Items.Add(dummyItem);
                setNumPts(2);
                ChannelCount = 2;
                imgSyncType = OBVATOImage.SDORTypes.Level;
                ch0SyncSel.SelectedIndex = 0;
                ch1SyncSel.SelectedIndex = 0;
                ch2SyncSel.SelectedIndex = 0;
                ch3SyncSel.SelectedIndex = 0;

                for (int i = 0; i < 12; i++)
                    setSDORCheckState(i, false);

                imgDescription = "No Description";
            }
            else
            {
                // Deselecting before selecting makes SelectedIndexChanged fire even if item 0 was
                // already selected, so image 0 is loaded through ImageGet.
                imgListView.Items[0].Selected = false;
                imgListView.Items[0].Selected = true;
            }

            // The plotter raises its own event when its view changes. The handler rebuilds the
            // plot for the selected image.
            imgPlotter.ImageDataUpdated += new ImagePlotterForm.ImagePlotterUpdateHandler(ImagePlotterDataHandler);
            // Headings are set after the form's defaults so they show the unit strings of the
            // current preferences.
            setGridViewColumnHeadings();
        }

        /// <summary>
        /// Paints a one-based row number in each row header after the row is drawn. Example:
        /// e.RowIndex 0 shows "1".
        /// </summary>
        private void dataGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            string rowIdx = (e.RowIndex + 1).ToString();

            numberGridRows(grid, rowIdx, e);
        }

        /// <summary>
        /// Centres the number in a rectangle as wide as the row header and as tall as the row. The
        /// StringFormat is disposed once drawn.
        /// </summary>
        private void numberGridRows(DataGridView grid, string rowIdx, DataGridViewRowPostPaintEventArgs e)
        {
            StringFormat centerFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };

            Rectangle headerBounds = new Rectangle(e.RowBounds.Left,
                e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);

            e.Graphics.DrawString(rowIdx, this.Font, SystemBrushes.ControlText, headerBounds, centerFormat);
            centerFormat.Dispose();
        }

        /// <summary>
        /// Channel count, 1 to 4. NumericUpDown throws ArgumentOutOfRangeException for other
        /// values.
        /// </summary>
        public int ChannelCount
        {
            get { return (int)chanCount.Value; }
            set 
            {
                // A changed Value raises ValueChanged, which enables the tabs and informs the
                // import dialog and plotter. The two lines below repeat that, so those dialogs
                // stay in step even when the value is unchanged and no event fires.
                chanCount.Value = value;
                importExcel.ChannelCount = value;
                imgPlotter.ChanCount = (int)chanCount.Value;
            }
        }

        /// <summary>
        /// Keeps the tabs, the import dialog and the plotter in step when the user changes the
        /// count.
        /// </summary>
        private void chanCount_ValueChanged(object sender, EventArgs e)
        {
            enableImageEditorColumns((int)chanCount.Value);
            importExcel.ChannelCount = (int)chanCount.Value;
            imgPlotter.ChanCount = (int)chanCount.Value;
        }

        /// <summary>
        /// Enables tabs 0 to count minus 1 and disables the rest. A count outside 1 to 4 leaves the
        /// tabs as they are.
        /// </summary>
        private void enableImageEditorColumns(int count)
        {
            switch (count)
            {
                case 1:
                    tabCh0.Enabled = true;
                    tabCh1.Enabled = false;
                    tabCh2.Enabled = false;
                    tabCh3.Enabled = false;
                    break;

                case 2:
                    tabCh0.Enabled = true;
                    tabCh1.Enabled = true;
                    tabCh2.Enabled = false;
                    tabCh3.Enabled = false;
                    break;

                case 3:
                    tabCh0.Enabled = true;
                    tabCh1.Enabled = true;
                    tabCh2.Enabled = true;
                    tabCh3.Enabled = false;
                    break;

                case 4:
                    tabCh0.Enabled = true;
                    tabCh1.Enabled = true;
                    tabCh2.Enabled = true;
                    tabCh3.Enabled = true;
                    break;
            }

            // A selected tab that is now out of range falls back to channel 0. Example: count 2
            // while tab 3 is shown moves the view to tab 0.
            if (channelTab.SelectedIndex > (count - 1))
                channelTab.SelectedIndex = 0;
        }

        private void channelTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // A disabled tab cannot be chosen. The refresh below still runs on a cancelled choice
            // and only repaints.
            e.Cancel = !e.TabPage.Enabled;
            
            // All channels share one grid, and the channel a cell reads is taken from
            // channelTab.SelectedIndex when the value is requested. Invalidate only schedules a
            // repaint, so the rows are read again after the new tab has been selected.
            refreshVisibleRows();
        }

        /// <summary>
        /// The description text box, read and written directly.
        /// </summary>
        public String imgDescription
        {
            get { return txtBoxImgDesc.Text; }
            set { txtBoxImgDesc.Text = value; }
        }

        /// <summary>
        /// Sync digital output style. Pulse if the Pulsed radio is checked, otherwise Level.
        /// </summary>
        public OBVATOImage.SDORTypes imgSyncType
        {
            get
            {
                if (radioSDORPulse.Checked)
                    return OBVATOImage.SDORTypes.Pulse;
                else
                    return OBVATOImage.SDORTypes.Level;
            }
            set
            {
                // Values other than Pulse and Level leave the radios unchanged.
                switch (value)
                {
                    case OBVATOImage.SDORTypes.Pulse:
                        radioSDORLvl.Checked = false;
                        radioSDORPulse.Checked = true;
                        break;

                    case OBVATOImage.SDORTypes.Level:
                        radioSDORLvl.Checked = true;
                        radioSDORPulse.Checked = false;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Creates a named image with 2 points. It is inserted before the selected item, or at the
        /// end if nothing is selected. The limit counts every list item, the placeholder too.
        /// </summary>
        private void btnCreateImage_Click(object sender, EventArgs e)
        {
            ListView.ListViewItemCollection itemCollection = imgListView.Items;

            if (itemCollection.Count >= 254)
            {
                MessageBox.Show("Too Many Images in Image File (max 254). Aborting."
                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ListViewItem newItem;
            NewImageFileName namePrompt = new NewImageFileName();
            int index;
            
            namePrompt.Text = "Create New Image";
            namePrompt.label1.Text = "Enter New Image Name:";
            namePrompt.imgFileName.Text = "New Image";

            // The new image is made only if the name dialog returns OK. The dialog is disposed
            // either way.
            if (DialogResult.OK == namePrompt.ShowDialog())
            {
                String name = namePrompt.imgFileName.Text;
                ListView.SelectedIndexCollection selectedIndex = imgListView.SelectedIndices;
                int dupCount = 0;

                // Finds a free suffix. Each pass scans the list for the name with the current
                // suffix and raises the suffix on a match. The outer loop allows as many passes as
                // there are items. Example: with "A" and "A <1>" present, "A" matches on pass one
                // (suffix 1) and "A <1>" on pass two (suffix 2). Pass three finds no "A <2>", so
                // the image is named "A <2>".
                for (int j = 0; j < itemCollection.Count; j++)
                {
                    foreach (ListViewItem item in itemCollection)
                    {
                        String itemName = item.SubItems[0].Text;
                        String tmpName = name;

                        if (dupCount > 0)
                            tmpName += " <" + dupCount.ToString() + ">";

                        // Compare with ignoreCase false, so names differing only in case count as
                        // distinct.
                        if (0 == String.Compare(itemName, tmpName, false))
                        {
                            ++dupCount;
                            break;
                        }
                    }
                }

                if (dupCount > 0)
                    name += " <" + dupCount.ToString() + ">";

                newItem = new ListViewItem(new String[] { name, "0", "2" });

                if (selectedIndex.Count > 0)
                {
                    // The new item takes the selected item's position, pushing the selected item
                    // down by one.
                    index = imgListView.SelectedIndices[0];
                    itemCollection.Insert(selectedIndex[0], newItem);
                    // The previously selected item moved down, so the remembered index follows it.
                    ++imgListViewCurrentSelection;
                }
                else
                {
                    index = imgListView.Items.Count;
                    itemCollection.Add(newItem);
                }
                    
                // Once a real image exists the placeholder is removed. index is corrected if the
                // placeholder stood before the new item.
                ListViewItem[] items = itemCollection.Find("<Placeholder>", false);

                foreach (ListViewItem item in items)
                {
                    // Example: nothing selected and only the placeholder at 0. The new item is
                    // added at 1, the placeholder lies before it, and index drops to 0 once it is
                    // removed.
                    if (item.Index < index)
                        --index;

                    itemCollection.Remove(item);
                }

                dupCount = 0;

                // Rewrites the index column as 0, 1, 2 in list order. dupCount is reused as the
                // counter.
                foreach (ListViewItem item in itemCollection)
                    item.SubItems[1].Text = (dupCount++).ToString();

                // NewImage reports the final name, the corrected position and 2 points, matching
                // the "2" shown in the list.
                imgTableElem imgTab = new imgTableElem(name, index, 2);
                
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.NewImage, imgTab);
                ImageDataUpdated(this, args);
             }
            namePrompt.Dispose();
         }

        /// <summary>
        /// Deletes the selected image after confirmation, then selects the one before it. currInd
        /// is read before anything is removed.
        /// </summary>
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            ListView.ListViewItemCollection itemCollection = imgListView.Items;
            ListView.SelectedListViewItemCollection selItems = imgListView.SelectedItems;
            int currInd = selItems[0].Index;

            if ((selItems.Count > 0) && (selItems[0].Name != "<Placeholder>")
                && (DialogResult.OK == MessageBox.Show("Are you sure you want to remove Image \""
                + selItems[0].SubItems[0].Text + "\" from Image File?  This operation can't be undone!"
                , "Delete Image", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                )
            {
                // DelImage is raised while the item is still in the list. The handler receives the
                // index it had before the list is renumbered.
                imgTableElem imgTab = new imgTableElem(selItems[0].SubItems[0].Text, 
                        Int32.Parse(selItems[0].SubItems[1].Text), Int32.Parse(selItems[0].SubItems[2].Text));
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.DelImage, imgTab);
                ImageDataUpdated(this, args);

                // Removal happens with SelectedIndexChanged detached, so the deleted image is not
                // sent back with ImagePut.
                imgListView.SelectedIndexChanged -= new EventHandler(imgListView_SelectedIndexChanged);
                itemCollection.Remove(selItems[0]);
                imgListView.SelectedIndexChanged += new EventHandler(imgListView_SelectedIndexChanged);
            }

            // An emptied list gets a placeholder again, and the selection below lands on it.
            if (itemCollection.Count == 0)
            {
                ListViewItem dummyItem = new ListViewItem(new String[] { "<No Image File in Project>", "", "" });
                dummyItem.Name = "<Placeholder>";
                imgListView.Items.Add(dummyItem);
            }

            int j = 0;

            // The index column is renumbered from 0, skipping the placeholder, whose index column
            // stays empty.
            foreach (ListViewItem item in itemCollection)
            {
                if(item.Name != "<Placeholder>")
                    item.SubItems[1].Text = (j++).ToString();
            }

            // Selects the previous item, or item 0 when the first was deleted. Example: deleting
            // index 2 selects index 1. The selection change runs SelectedIndexChanged, which loads
            // that image or disables the controls for the placeholder.
            if (currInd > 0)
                currInd--;

            itemCollection[currInd].Selected = true;
        }

        /// <summary>
        /// Moves the selected image one place up. ImageUp is raised with the item's old index
        /// before the list changes, so the handler can swap the same two images.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selItems = imgListView.SelectedItems;

            if (selItems.Count > 0)
            {
                int i = imgListView.SelectedItems[0].Index;

                if (i > 0)
                {
                    ListViewItem item = selItems[0];
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text), 
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImageUp, imgTab);
                    ImageDataUpdated(this, args);

                    // The item is removed and reinserted with SelectedIndexChanged detached, so
                    // the move does not look like a deselection and trigger ImagePut and ImageGet.
                    imgListView.SelectedIndexChanged -= new EventHandler(imgListView_SelectedIndexChanged);
                    imgListView.Items.Remove(selItems[0]);
                    imgListView.Items.Insert(i - 1, item);
                    // The remembered index follows the moved item.
                    --imgListViewCurrentSelection;
                    imgListView.SelectedIndexChanged += new EventHandler(imgListView_SelectedIndexChanged);

                    // After the move the whole index column is rewritten in list order.
                    int j = 0;

                    foreach (ListViewItem lItem in imgListView.Items)
                    {
                        lItem.SubItems[1].Text = (j++).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: raises ImageDown with the old index, moves the item one place
        /// down if it is not already last, and renumbers.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selItems = imgListView.SelectedItems;

            if (selItems.Count > 0)
            {
                int i = imgListView.SelectedItems[0].Index;

                if (i < (imgListView.Items.Count - 1))
                {
                    ListViewItem item = selItems[0];
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImageDown, imgTab);
                    ImageDataUpdated(this, args);

                    imgListView.SelectedIndexChanged -= new EventHandler(imgListView_SelectedIndexChanged);
                    imgListView.Items.Remove(selItems[0]);
                    imgListView.Items.Insert(i + 1, item);
                    ++imgListViewCurrentSelection;
                    imgListView.SelectedIndexChanged += new EventHandler(imgListView_SelectedIndexChanged);

                    int j = 0;

                    foreach (ListViewItem lItem in imgListView.Items)
                    {
                        lItem.SubItems[1].Text = (j++).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Changes display preferences. The selected image is reported with ImagePut before the
        /// dialog and with ImageGet after it. The handler can so take the form's state under the
        /// old preferences and load it again under the new ones.
        /// </summary>
        private void displayPreferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImagePut, imgTab);
                    ImageDataUpdated(this, args);
                }
            }

            imgEditPrefs.ShowDialog();
            // Headings show the unit strings of the new preferences.
            setGridViewColumnHeadings();

            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImageGet, imgTab);
                    ImageDataUpdated(this, args);
                }
            }
        }

        /// <summary>
        /// Writes each column heading with the unit string that imgEditPrefs gives for that column.
        /// Row-number painting and cell-change handling are detached while the headings are
        /// rewritten.
        /// </summary>
        private void setGridViewColumnHeadings()
        {
            dataGrid.RowPostPaint              -= new DataGridViewRowPostPaintEventHandler(dataGrid_RowPostPaint);
            dataGrid.CellValueChanged          -= new DataGridViewCellEventHandler(dataGrid_CellValueChanged);

            dataGrid.Columns[0].HeaderText = "Sync Data (" + imgEditPrefs.getPrefString(0) + ")";

            dataGrid.Columns[1].HeaderText = "Frequency (" + imgEditPrefs.getPrefString(1) + ")";

            dataGrid.Columns[2].HeaderText = "Amplitude (" + imgEditPrefs.getPrefString(2) + ")";

            dataGrid.Columns[3].HeaderText = "Phase (" + imgEditPrefs.getPrefString(3) + ")";

            dataGrid.RowPostPaint              += new DataGridViewRowPostPaintEventHandler(dataGrid_RowPostPaint);
            dataGrid.CellValueChanged          += new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
        }
        
        /// <summary>
        /// Fills the list from the handler's image table. Existing items are removed first. Names
        /// are deduplicated against items already added in this call, with the same suffix search
        /// as btnCreateImage_Click.
        /// </summary>
        public void LoadImgTable(List<imgTableElem> imgs)
        {
            foreach (ListViewItem item in imgListView.Items)
            {
                item.Remove();
            }

            foreach (imgTableElem img in imgs)
            {
                String imgName = img.Name;
                int dupCount = 0;

                for (int j = 0; j < imgListView.Items.Count; j++)
                {
                    foreach (ListViewItem item in imgListView.Items)
                    {
                        String itemName = item.SubItems[0].Text;
                        String tmpName = imgName;

                        if (dupCount > 0)
                            tmpName += " <" + dupCount.ToString() + ">";

                        if (0 == String.Compare(itemName, tmpName, false))
                        {
                            ++dupCount;
                            break;
                        }
                    }
                }

                if (dupCount > 0)
                    imgName += " <" + dupCount.ToString() + ">";

                // Index and point count come from the table as given; they are not renumbered
                // here.
                ListViewItem newItem = new ListViewItem(new String[] { imgName, img.Index.ToString(), img.Points.ToString() });
                imgListView.Items.Add(newItem);
            }
        }
        
        /// <summary>
        /// Keeps the form and the handler in step as the selection moves. The handler detaches
        /// itself at the start and reattaches at the end, so selection changes made during the call
        /// do not re-enter it.
        /// </summary>
        private void imgListView_SelectedIndexChanged(object  sender, EventArgs e)
        {
            imgListView.SelectedIndexChanged -= new EventHandler(imgListView_SelectedIndexChanged);

            if (imgListView.SelectedItems.Count > 0)
            {
                // With a selection, the index is remembered and the image is loaded with ImageGet.
                // Its controls are enabled; the placeholder disables them instead.
                imgListViewCurrentSelection = imgListView.SelectedIndices[0];
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImageGet, imgTab);
                    ImageDataUpdated(this, args);
                    setAllControls(true);
                }
                else
                    setAllControls(false);
            }
            else
            {
                setAllControls(false);
                // Uses the index remembered from the last selection, kept current by Create, Move
                // Up and Move Down.
                ListViewItem item = imgListView.Items[imgListViewCurrentSelection];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImagePut, imgTab);
                    ImageDataUpdated(this, args);
                }
            }

            imgListView.SelectedIndexChanged += new EventHandler(imgListView_SelectedIndexChanged);
        }

        /// <summary>
        /// Turns the per-image controls, the tab strip, Delete, the move buttons and the tool menu
        /// items on or off together. Create, OK and Display Preferences are not touched, so a first
        /// image can be made from placeholder mode.
        /// </summary>
        private void setAllControls(bool setting)
        {
            textNumPts.Enabled = setting;
            txtBoxImgDesc.Enabled = setting;
            chanCount.Enabled = setting;
            radioSDORLvl.Enabled = setting;
            radioSDORPulse.Enabled = setting;
            btnSDOR0.Enabled = setting;
            btnSDOR1.Enabled = setting;
            btnSDOR2.Enabled = setting;
            btnSDOR3.Enabled = setting;
            btnSDOR4.Enabled = setting;
            btnSDOR5.Enabled = setting;
            btnSDOR6.Enabled = setting;
            btnSDOR7.Enabled = setting;
            btnSDOR8.Enabled = setting;
            btnSDOR9.Enabled = setting;
            btnSDOR10.Enabled = setting;
            btnSDOR11.Enabled = setting;
            btnSDORAll.Enabled = setting;
            channelTab.Enabled = setting;
            btnDeleteImage.Enabled = setting;
            btnUp.Enabled = setting;
            btnDown.Enabled = setting;
            importDataToolStripMenuItem.Enabled = setting;
            copyPointDataToolStripMenuItem.Enabled = setting;
            functionGeneratorToolStripMenuItem.Enabled = setting;
            beamSteeringToolStripMenuItem.Enabled = setting;
            rFAmpCompToolStripMenuItem.Enabled = setting;
            imagePlotterToolStripMenuItem.Enabled = setting;
            aODPowerProgrammingToolStripMenuItem.Enabled = setting;
        }

        /// <summary>
        /// Reports a rename with ImageChange, carrying the new label and the item's index and point
        /// count. The list shows the new label after this event.
        /// </summary>
        private void imgListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            ListViewItem item = imgListView.Items[e.Item];
            // A label edit cancelled with Escape gives no new name.
            if (item.Name != "<Placeholder>" && e.Label != null)
            {
                imgTableElem imgTab = new imgTableElem(e.Label, Int32.Parse(item.SubItems[1].Text),
                    Int32.Parse(item.SubItems[2].Text));
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.ImageChange, imgTab);
                ImageDataUpdated(this, args);
            }
        }

        /// <summary>
        /// Formats one field of a point as cell text, in the radix chosen for its column. p.Channel
        /// is set to grid first, so the point passed in is changed. Examples: SyncData 10 in hex
        /// reads "0x00A"; Frequency 255 in hex reads "0x000000FF"; Phase 4096 in hex reads
        /// "0x1000".
        /// </summary>
        public String fmtCellContents(imgPoint p, int grid, int row, int col)
        {
            String val = "0";
            p.Channel = grid;

            switch (col)
            {
                case 0:
                    switch (imgEditPrefs.syncPref)
                    {
                        case 0:
                            val = p.SyncData.ToString();
                            break;

                        case 1:
                            val = "0x" + p.SyncData.ToString("X").PadLeft(3, '0');
                            break;
                    }
                    break;

                case 1:
                    {
                        switch (imgEditPrefs.freqPref)
                        {
                            case 0:
                                val = p.Frequency.ToString();
                                break;

                            case 1:
                                val = "0x" + p.Frequency.ToString("X").PadLeft(8, '0');
                                break;

                            case 2:
                                // The invariant culture gives a dot as decimal separator in every
                                // locale, with four places for MHz and two for the other units.
                                val = p.FrequencyMHz.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                        }

                        break;
                    }

                case 2:
                    {
                        switch (imgEditPrefs.amplPref)
                        {
                            case 0:
                                val = p.Amplitude.ToString();
                                break;

                            case 1:
                                val = "0x" + p.Amplitude.ToString("X").PadLeft(3, '0');
                                break;

                            case 2:
                                val = p.AmplitudePct.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;

                            case 3:
                                val = p.AmplitudeDB.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                break;
                        }

                        break;
                    }

                case 3:
                    switch (imgEditPrefs.phasePref)
                    {
                        case 0:
                            val = p.Phase.ToString();
                            break;

                        case 1:
                            val = "0x" + p.Phase.ToString("X").PadLeft(4, '0');
                            break;

                        case 2:
                            val = p.PhaseDeg.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                    }
                    break;

                // A column outside 0 to 3, or an unknown preference, leaves "0".
                default: val = "0";
                    break;
            }
            return (val);
        }

        /// <summary>
        /// Gives one field of a point as a number. Decimal and hex display share the raw integer.
        /// The MHz, percent, dBFS and degree settings return the converted value. Sync data is
        /// always raw.
        /// </summary>
        public double getCellContentsAsDouble(imgPoint p, int grid, int col)
        {
            double val = 0.0;
            p.Channel = grid;

            switch (col)
            {
                case 0: val = p.SyncData; break;

                case 1:
                    switch (imgEditPrefs.freqPref)
                    {
                        case 0: val = p.Frequency; break;
                        case 1: val = p.Frequency; break;
                        case 2: val = p.FrequencyMHz; break;
                    }
                    break;

                case 2:
                    switch (imgEditPrefs.amplPref)
                    {
                        case 0: val = p.Amplitude; break;
                        case 1: val = p.Amplitude; break;
                        case 2: val = p.AmplitudePct; break;
                        case 3: val = p.AmplitudeDB; break;
                    }
                    break;

                case 3:
                    switch (imgEditPrefs.phasePref)
                    {
                        case 0: val = p.Phase; break;
                        case 1: val = p.Phase; break;
                        case 2: val = p.PhaseDeg; break;
                    }
                    break;
            }

            return val;
        }

        /// <summary>
        /// Builds a new point with only the field of the given column set, parsed from s by fmt
        /// under prefs. Imports pass the import dialog's own interpretation prefs; the editor's
        /// prefs are used otherwise. An unknown preference leaves the point as constructed.
        /// </summary>
        public imgPoint parseCellContents(ImgEditPrefs prefs, int grid, int row, int col, String s)
        {
            imgPoint p = new imgPoint();
            p.Channel = grid;
            uint val;
            double dblVal;

            switch (col)
            {
                case 0:
                    switch (prefs.syncPref)
                    {
                        case 0:
                        case 1:
                            fmt.formatCellContents(prefs, s, col, out val);
                            p.SyncData = val;
                            break;
                    }
                    break;

                case 1:
                    switch (prefs.freqPref)
                    {
                        case 0:
                        case 1:
                            fmt.formatCellContents(prefs, s, col, out val);
                            p.Frequency = val;
                            break;

                        case 2:
                            fmt.formatCellContents(prefs, s, col, out dblVal);
                            p.FrequencyMHz = dblVal;
                            break;
                    }
                    break;

                case 2:
                    switch (prefs.amplPref)
                    {
                        case 0:
                        case 1:
                            fmt.formatCellContents(prefs, s, col, out val);
                            p.Amplitude = val;
                            break;

                        case 2:
                            fmt.formatCellContents(prefs, s, col, out dblVal);
                            p.AmplitudePct = dblVal;
                            break;

                        case 3:
                            fmt.formatCellContents(prefs, s, col, out dblVal);
                            p.AmplitudeDB = dblVal;
                            break;
                    }
                    break;

                case 3:
                    switch (prefs.phasePref)
                    {
                        case 0:
                        case 1:
                            fmt.formatCellContents(prefs, s, col, out val);
                            p.Phase = val;
                            break;

                        case 2:
                            fmt.formatCellContents(prefs, s, col, out dblVal);
                            p.PhaseDeg = dblVal;
                            break;
                    }
                    break;
            }
           return (p);
        }

        /// <summary>
        /// Parses under the editor's current display preferences.
        /// </summary>
        public imgPoint parseCellContents(int grid, int row, int col, String s)
        {
            return (parseCellContents(imgEditPrefs, grid, row, col, s));
        }

        public void refreshVisibleRows()
        {
            // Repaints the grid, so every visible cell is asked for again. The rows are not
            // invalidated one by one from FirstDisplayedCell, which Mono never sets.
            dataGrid.Invalidate();
        }

        #region Virtual Data Table

        /// <summary>
        /// After an edit or paste ends, the committed text is copied into every selected cell,
        /// formatted for each cell's column. The handler detaches itself and the push handler while
        /// it writes those cells, so those writes do not re-enter it.
        /// </summary>
        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
                dataGrid.CellValueChanged          -= new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                dataGrid.CellValuePushed           -= new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);

                // An empty grid has no cell to read the value from.
                if (dataGrid.Rows.Count > 0)
                {
                    // Reformat clipboard paste operations to fit RADIX settings
                    String val = (String)dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    // Every selected cell gets the same text, reformatted to its own column's
                    // radix. Mono reports an edit that ends unchanged as a change; that is not
                    // spread.
                    if (val != editStartText)
                        foreach (DataGridViewCell cell in dataGrid.SelectedCells)
                            fmt.formatCellContents(imgEditPrefs, val, cell);
                }

                dataGrid.CellValueChanged          += new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                dataGrid.CellValuePushed           += new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);
        }

        /// <summary>
        /// The text of the cell being edited when its edit began.
        /// </summary>
        private String editStartText;

        /// <summary>
        /// Saves the text the cell had when editing began, for the comparison in
        /// dataGrid_CellValueChanged. Then it decides whether the edit may start at all.
        /// </summary>
        private void dataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editStartText = (String)dataGrid[e.ColumnIndex, e.RowIndex].Value;

            // Mono begins an edit on a letter key with Ctrl held, on a letter key's release too, and
            // on a right click of the current cell. None of these begins one here, so the shortcut
            // keys and the context menu act on the selection, not on an edit box.
            e.Cancel = (Control.ModifierKeys & Keys.Control) == Keys.Control
                || shortcutKey != Keys.None || Control.MouseButtons == MouseButtons.Right;
            // The shortcut key blocks only the first edit attempt after it.
            shortcutKey = Keys.None;
        }

        /// <summary>
        /// In VirtualMode the grid asks for each cell it paints. The request goes to the handler as
        /// CellGet, with the current tab's channel, and the returned string becomes the cell text.
        /// Both value handlers are detached during the call so the handler's work cannot re-enter
        /// them.
        /// </summary>
        private void dataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            dataGrid.CellValueNeeded -= new DataGridViewCellValueEventHandler(dataGrid_CellValueNeeded);
            dataGrid.CellValuePushed -= new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);

            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                // With the placeholder or no selection, e.Value is left unset and the cell shows
                // blank.
                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataCellIndex dataCell = new ImageDataCellIndex(channelTab.SelectedIndex, e.RowIndex, e.ColumnIndex);
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.CellGet, imgTab, dataCell);
                    e.Value = ImageDataUpdated(this, args);
                }
            }

            dataGrid.CellValuePushed += new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);
            dataGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGrid_CellValueNeeded);
        }

        /// <summary>
        /// When an edit is committed, the grid pushes the new text. It goes to the handler as
        /// CellPut with the current channel, row, column and the text.
        /// </summary>
        private void dataGrid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataCellIndex dataCell = new ImageDataCellIndex(channelTab.SelectedIndex, e.RowIndex, e.ColumnIndex, (String)e.Value);
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs(ImageDataUpdateEventArgs.eType.CellPut, imgTab, dataCell);
                    ImageDataUpdated(this, args);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Imports point data. Nothing happens unless the dialog returns OK and reports a valid
        /// file. The grid is first resized or extended to take the points, then one ArrayPut is
        /// sent per channel and column.
        /// </summary>
        private void importDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == importExcel.ShowDialog()
                && importExcel.ValidFile)
            {
                Cursor.Current = Cursors.WaitCursor;
                ImgEditPrefs fmtPrefs;
                // The import menu item is enabled only while a real image is selected, so
                // SelectedItems[0] exists here.
                ListViewItem item = imgListView.SelectedItems[0];
                fmtPrefs = importExcel.getInterpretPrefs();
                int startRow = 0;
                int pointCount = importExcel.PointsToImport;

                if(importExcel.Interleaved)
                {
                    // Interleaved data holds all channels in turn, so the per-channel count is
                    // rounded up. Example: 10 values over 4 channels give (10 + 3) / 4 = 3 rows.
                    pointCount += (int)chanCount.Value - 1;
                    pointCount /= (int)chanCount.Value;
                }

                // Without append, the image is resized to exactly the imported count. With append,
                // rows are inserted at the top of the selection, or added after the last row.
                // startRow is where the imported values will land.
                if (!importExcel.getAppendState)
                {
                    if (!setNumberRows(pointCount))
                        return;
                }
                else
                {
                    if (dataGrid.SelectedRows.Count > 0)
                    {
                        // GetStartCell gives the top-left corner of the selection. Its row is the
                        // insertion point.
                        DataGridViewCell cell = GetStartCell(dataGrid);
                        startRow = cell.RowIndex;

                        if (!insertRows(startRow, pointCount))
                            return;
                    }
                    else
                    {
                        startRow = dataGrid.Rows.Count;

                        if (!appendRows(pointCount))
                            return;
                    }
                }

                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                    Int32.Parse(item.SubItems[2].Text));
                ImageDataCellIndex dataCell = new ImageDataCellIndex();

                // Interleaved files give one source cell per column, read from channel 0's
                // settings, holding every channel's values in turn.
                if (importExcel.Interleaved == true)
                {
                    for (int col = 0; col <= 3; col++)
                    {
                        String cell;
                        int row, chan;

                        if (importExcel.ImportEnable(0, col, out cell) &&
                            importExcel.getCellReference(cell, out row, out chan))
                        {
                            // Here PointsToImport is the count of values in the sheet, so the read
                            // range spans all channels. It is cut at the sheet's last row.
                            int lastRow = row + importExcel.PointsToImport - 1;    // -1 is to convert Count to Position 
                            if (lastRow > importExcel.LastRow)
                                lastRow = importExcel.LastRow;

                            // Converting these cells requires some special attention, because
                            // the Excel spreadsheet can contain fixed or floating point representations
                            // depending on the Amplitude setting!
                            List<String> cellList = importExcel.getCellList(row, lastRow, chan, col == 2 && fmtPrefs.amplPref == 2);
                            int c = 0;

                            // De-interleave and convert data for each channel.
                            for (int j = 0; j < chanCount.Value; j++)
                            {
                                // Values are dealt round robin. Pass j takes list entries j, j +
                                // N, j + 2N and so on, for channel (start offset + j) mod N.
                                // Example: N 2 and offset 1 give channel 1 entries 0, 2, 4 and
                                // channel 0 entries 1, 3, 5.
                                int offset = (importExcel.getStartOffset + j) % (int)chanCount.Value;
                                arrayPoint.Clear();

                                // c starts at 0 and rises by one per pass, so the first entry read
                                // equals j.
                                for (int i = c++; i < cellList.Count; i += (int)chanCount.Value)
                                {
                                    arrayPoint.Add(parseCellContents(fmtPrefs, offset, row, col, cellList[i]));
                                }

                                // Each ArrayPut names the channel, column and first row. The
                                // handler takes the values from arrayPoint.
                                dataCell.Channel = offset;
                                dataCell.Col = col;
                                dataCell.Row = startRow;

                                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                                    (ImageDataUpdateEventArgs.eType.ArrayPut, imgTab, dataCell);
                                ImageDataUpdated(this, args);
                            }
                        }
                    }
                }
                else
                {
                    // Non-interleaved files give each channel and column its own source cell.
                    // Channels or columns with no enabled source are skipped.
                    for (int grid = 0; grid < chanCount.Value; grid++)
                    {
                        for (int col = 0; col <= 3; col++)
                        {
                            String cell;
                            int row, chan;

                            if (importExcel.ImportEnable(grid, col, out cell) &&
                                importExcel.getCellReference(cell, out row, out chan))
                            {
                                int lastRow = row + importExcel.PointsToImport - 1; // -1 is to convert Count to Position 
                                if (lastRow > importExcel.LastRow)
                                    lastRow = importExcel.LastRow;

                                // Converting these cells requires some special attention, because
                                // the Excel spreadsheet can contain fixed or floating point representations
                                // depending on the Amplitude setting!
                                List<String> cellList = importExcel.getCellList(row, lastRow, chan, col == 2 && fmtPrefs.amplPref == 2);

                                arrayPoint.Clear();

                                foreach(String val in cellList)
                                {
                                    arrayPoint.Add(parseCellContents(fmtPrefs, grid, row, col, val));
                                }

                                dataCell.Channel = grid;
                                dataCell.Col = col;
                                dataCell.Row = startRow;

                                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                                    (ImageDataUpdateEventArgs.eType.ArrayPut, imgTab, dataCell);
                                ImageDataUpdated(this, args);
                            }
                        }
                    }
                }
                
               // Repaints so the grid asks again for the values just stored.
               refreshVisibleRows();
               Cursor.Current = Cursors.Default;
            }        
        }

        /// <summary>
        /// Deselecting every item on close runs SelectedIndexChanged with an empty selection. That
        /// sends the current image back with ImagePut before the form goes.
        /// </summary>
        private void ImageEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (ListViewItem item in imgListView.Items)
                item.Selected = false;
		}

        /// <summary>
        /// Copies a run of points between channels, one ArrayCopy per chosen column. The dialog
        /// counts points from 1, so a PointFrom of 1 becomes row 0.
        /// </summary>
        private void copyPointDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (copyPoints.ShowDialog() == DialogResult.OK)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                    Int32.Parse(item.SubItems[2].Text));
                ImageDataCellIndex fromCell = new ImageDataCellIndex();
                ImageDataCellIndex toCell = new ImageDataCellIndex();
                fromCell.Channel = copyPoints.ChanFrom;
                toCell.Channel = copyPoints.ChanTo;
                fromCell.Row = copyPoints.PointFrom - 1;
                toCell.Row = copyPoints.PointTo - 1;

                // The two cell indexes are reused for each column. Each event is handled
                // synchronously before the column is changed for the next one.
                if(copyPoints.Sync == true)
                { 
                    fromCell.Col = 0;
                    toCell.Col = 0;
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.ArrayCopy, imgTab, fromCell, toCell);
                    ImageDataUpdated(this, args);
                }
                
                if(copyPoints.Freq == true)
                { 
                    fromCell.Col = 1;
                    toCell.Col = 1;
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.ArrayCopy, imgTab, fromCell, toCell);
                    ImageDataUpdated(this, args);
                }

                if(copyPoints.Ampl == true)
                { 
                    fromCell.Col = 2;
                    toCell.Col = 2;
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.ArrayCopy, imgTab, fromCell, toCell);
                    ImageDataUpdated(this, args);
                }

                if(copyPoints.Phase == true)
                { 
                    fromCell.Col = 3;
                    toCell.Col = 3;
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.ArrayCopy, imgTab, fromCell, toCell);
                    ImageDataUpdated(this, args);
                }
            }
        }

        /// <summary>
        /// Opens the plotter for the selected image. The old points are cleared and UpdatePlot is
        /// raised with Col set to the plotter's data type. UpdatePlotData is the public entry that
        /// adds points to it. For the placeholder the plotter opens without new data.
        /// </summary>
        private void imagePlotterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (imgListView.SelectedItems.Count > 0)
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    imgPlotter.clearPlotData();
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataCellIndex dataCell = new ImageDataCellIndex();
                    dataCell.Col = imgPlotter.DataType;
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.UpdatePlot, imgTab, dataCell);
                    ImageDataUpdated(this, args);
                    Cursor.Current = Cursors.Default;
                }

                imgPlotter.ShowDialog();
            }
        }

        /// <summary>
        /// Runs when the plotter raises its update event, rebuilding its points in the same way as
        /// the menu item does.
        /// </summary>
        private void ImagePlotterDataHandler(object sender, ImageDataUpdateEventArgs e)
        {
            ListViewItem item = imgListView.SelectedItems[0];

            if (item.Name != "<Placeholder>")
            {
                Cursor.Current = Cursors.WaitCursor;
                imgPlotter.clearPlotData();
                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                    Int32.Parse(item.SubItems[2].Text));
                ImageDataCellIndex dataCell = new ImageDataCellIndex();
                dataCell.Col = imgPlotter.DataType;
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.UpdatePlot, imgTab, dataCell);
                ImageDataUpdated(this, args);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one channel's values to the plotter, then sets the title and whether the Y axis is
        /// integer. The axis is integer unless the plotted column is shown in MHz, percent, dBFS or
        /// degrees. Example: type 2 with amplPref 3 gives "Amplitude (dBFS)" on a non-integer axis.
        /// </summary>
        public void UpdatePlotData(int channel, List<double> plotData)
        {
            foreach(double d in plotData)
            {
                imgPlotter.addPlotPoint(channel, d);
            }

            String title;
            int type = imgPlotter.DataType;
            title = "";
            imgPlotter.YAxisIsInt = true;

           // A data type outside 0 to 3 leaves an empty title and an integer axis.
           switch (type)
            {
                case 0: title = "Sync Data"; break;

                case 1:
                    title = "Frequency";
                    if (imgEditPrefs.freqPref == 2)
                    {
                        title += " (MHz)";
                        imgPlotter.YAxisIsInt = false;
                    }
                    break;

                case 2:
                    title = "Amplitude";
                    if (imgEditPrefs.amplPref == 2)
                    {
                        title += " (%)";
                        imgPlotter.YAxisIsInt = false;
                    }
                    else if (imgEditPrefs.amplPref == 3)
                    {
                        title += " (dBFS)";
                        imgPlotter.YAxisIsInt = false;
                    }
                    break;

                case 3:
                    title = "Phase";
                    if (imgEditPrefs.phasePref == 2)
                    {
                        title += " (deg)";
                        imgPlotter.YAxisIsInt = false;
                    }
                    break;
            }

            imgPlotter.setTitle = title;
        }

        /// <summary>
        /// Fills a point range of each chosen channel with a generated waveform. The dialog's unit
        /// labels are set first to match the display preferences of each column.
        /// </summary>
        private void functionGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                String units = "";

                switch (i)
                {
                    case 0:
                        switch (imgEditPrefs.syncPref)
                        {
                            case 0: units = "decimal"; break;
                            case 1: units = "hex"; break;
                            default: units = ""; break;
                        }
                        break;

                    case 1:
                        switch (imgEditPrefs.freqPref)
                        {
                            case 0: units = "decimal"; break;
                            case 1: units = "hex"; break;
                            case 2: units = "MHz"; break;
                            default: units = ""; break;
                        }
                        break;

                    case 2:
                        switch (imgEditPrefs.amplPref)
                        {
                            case 0: units = "decimal"; break;
                            case 1: units = "hex"; break;
                            case 2: units = "%"; break;
                            case 3: units = "dBFS"; break;
                            default: units = ""; break;
                        }
                        break;

                    case 3:
                        switch (imgEditPrefs.phasePref)
                        {
                            case 0: units = "decimal"; break;
                            case 1: units = "hex"; break;
                            case 2: units = "degrees"; break;
                            default: units = ""; break;
                        }
                        break;
                }

                funcGen.setUnit(i, units);
            }
            
            if (System.Windows.Forms.DialogResult.OK == funcGen.ShowDialog())
            {
                ListViewItem item = imgListView.SelectedItems[0];

                imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                    Int32.Parse(item.SubItems[2].Text));
                ImageDataCellIndex dataCell = new ImageDataCellIndex();

                for (int c = 0; c < 4; c++)
                {
                    if (funcGen.Chan(c))
                    {
                        arrayPoint.Clear();
                        // Start and End are parsed in the radix of the target column, then reduced
                        // below to raw integers a and b. Generation always works on raw values.
                        imgPoint from = parseCellContents(c, 0, funcGen.Apply, funcGen.Start);
                        imgPoint to   = parseCellContents(c, 0, funcGen.Apply, funcGen.End);
                        UInt32 a = 0, b = 0;
                        from.Channel = c;
                        to.Channel = c;

                        switch (funcGen.Apply)
                        {
                            case 0: a = from.SyncData; b = to.SyncData; break;
                            case 1: a = from.Frequency; b = to.Frequency; break;
                            case 2: a = from.Amplitude; b = to.Amplitude; break;
                            case 3: a = from.Phase; b = to.Phase; break;
                        }

                        double period;
                        double startPhase;
                        // TryParse leaves 0 in the out value when the text does not parse.
                        Double.TryParse(funcGen.Param3, out period);   // Validated in the FuncGen form
                        Double.TryParse(funcGen.Param4, out startPhase);

                        // Linear step. Example: a 100, b 200 over points 1 to 11 gives a step of
                        // 10, so the values are 100, 110 up to 200.
                        double lin = ((double)b - a) / ((double)funcGen.PointTo - (double)funcGen.PointFrom);
                        // Geometric ratio. Example: a 100, b 400 over points 1 to 3 gives a ratio
                        // of 2, so the values are 100, 200, 400.
                        double exp = Math.Pow((double)b / a, 1.0 / ((double)funcGen.PointTo - (double)funcGen.PointFrom));
                        // Sawtooth step: the full a-to-b span climbed over period points.
                        double triangle = ((double)b - a) / period;
                        double data = a;
                        double sine = 0.0;
                        
                        // The sine starts at the starting phase, given in degrees and turned into
                        // radians. Its centre is (a + b) / 2 and its swing is (a - b) / 2.
                        if (funcGen.Func == 3)          // sine wave starting phase
                        {
                            sine += startPhase * Math.PI / 180.0;
                            data = Math.Sin(sine) * (((double)a - b) / 2.0) + (b + ((double)a - b) / 2.0);
                        }
                        
                        // Both ends are inclusive, giving PointTo - PointFrom + 1 points. Each
                        // point has only the field chosen by Apply set, floored to an unsigned
                        // integer.
                        for (int i = funcGen.PointFrom; i <= funcGen.PointTo; i++)
                        {
                            imgPoint newPoint = new imgPoint();
                            newPoint.Channel = c;
                            
                            switch(funcGen.Apply)
                            {
                                case 0: newPoint.SyncData = (uint)Math.Floor(data); break;
                                case 1: newPoint.Frequency = (uint)Math.Floor(data); break;
                                case 2: newPoint.Amplitude = (uint)Math.Floor(data); break;
                                case 3: newPoint.Phase = (uint)Math.Floor(data); break;
                            }

                            arrayPoint.Add(newPoint);

                            switch (funcGen.Func)
                            {
                                case 0: data += lin; break;
                                case 1: data *= exp; break;
                                // Square wave. sine is used as a point counter that wraps at
                                // period + startPhase, and points are b while the counter is at or
                                // past period, otherwise a. Example: period 4 and startPhase 2
                                // give a, a, a, a, b, b, then a again.
                                case 2:
                                    sine += 1.0;

                                    if (sine >= period + startPhase)
                                        sine -= period + startPhase;

                                    if (sine >= period)
                                        data = b;
                                    else
                                        data = a;

                                    break;

                                case 3:

                                    // The phase advances 2π / period per point. Example: a 0, b
                                    // 100, period 4, phase 0 give 50, 0, 50, 100.
                                    sine += 2.0 * Math.PI / period;
                                    data = Math.Sin(sine) * (((double)a - b) / 2.0) + (b + ((double)a - b) / 2.0);
                                    break;

                                // Sawtooth. Passing b drops the value by the whole span. Example:
                                // a 0, b 100, period 4 give 0, 25, 50, 75, 100, then 25.
                                case 4: data += triangle;
                                    if (data > b)
                                        data -= (double)b - a;
                                    break;
                            }
                        }

                        dataCell.Channel = c;
                        dataCell.Col = funcGen.Apply;
                        // ArrayPut starts at the dialog's first point, changed from one-based to a
                        // zero-based row.
                        dataCell.Row = funcGen.PointFrom - 1;
                        ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                            (ImageDataUpdateEventArgs.eType.ArrayPut, imgTab, dataCell);
                        ImageDataUpdated(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// The cells selected when the right button went down on the grid.
        /// </summary>
        private DataGridViewCell[] rightClickSelection;

        /// <summary>
        /// The selection is copied into an array on right button down, because the grid's
        /// SelectedCells collection changes once the click is handled.
        /// </summary>
        private void dataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                rightClickSelection = new DataGridViewCell[dataGrid.SelectedCells.Count];
                dataGrid.SelectedCells.CopyTo(rightClickSelection, 0);
            }
        }

        /// <summary>
        /// Puts back the selection saved on button down, then attaches the context menu. The menu
        /// is attached only here, so a right click shows it only after a cell has been clicked with
        /// some selection.
        /// </summary>
        private void dataGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Mono selects the clicked cell alone on a right click too; the context menu acts on
            // the selection as it was.
            if (e.Button == MouseButtons.Right)
            {
                dataGrid.ClearSelection();
                foreach (DataGridViewCell cell in rightClickSelection)
                    cell.Selected = true;
            }

            if (dataGrid.SelectedCells.Count > 0)
            {
                dataGrid.ContextMenuStrip = contextMenuStrip1;
            }
        }

        /// <summary>
        /// Cut copies, then blanks every selected cell. In virtual mode each assignment goes out
        /// through CellValuePushed as a CellPut with an empty string.
        /// </summary>
        private void cutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyToClipboard();

            // Clear selected cells
            foreach (DataGridViewCell dgvCell in dataGrid.SelectedCells)
                dgvCell.Value = string.Empty;
        }

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyToClipboard();
        }

        private void pasteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            PasteClipboardValue();
        }

        /// <summary>
        /// Copies the selection as tab-separated text without headers, per the grid's
        /// ClipboardCopyMode. GetClipboardContent returns null when there is nothing to copy.
        /// </summary>
        private void CopyToClipboard()
        {
            DataObject dataObj = dataGrid.GetClipboardContent();
            if (dataObj != null)
                Clipboard.SetDataObject(dataObj);
        }

        /// <summary>
        /// Pastes clipboard text from the top-left of the selection. With one cell selected the
        /// whole block is written, cut off at the grid's edges. With several cells selected, only
        /// those inside the block receive values.
        /// </summary>
        private void PasteClipboardValue()
        {
            bool selectedCellsOnly = false;

            if(dataGrid.SelectedCells.Count > 1)
                selectedCellsOnly = true;

            if (imgListView.SelectedItems.Count > 0)
            {
                // Both handlers are detached because each value is sent here as its own CellPut.
                // Otherwise every assignment would also be pushed and spread over the selection.
                dataGrid.CellValueChanged          -= new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                dataGrid.CellValuePushed           -= new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);

                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    DataGridViewCell start_cell = GetStartCell(dataGrid);
                    var rowData = ClipBoardValues(Clipboard.GetText());

                    int iRow = start_cell.RowIndex;
                    int iCol;
                    foreach (var rowKey in rowData.Keys)
                    {
                        iCol = start_cell.ColumnIndex;
                        foreach (var colKey in rowData[rowKey].Keys)
                        {
                            if (iCol <= dataGrid.Columns.Count - 1 && iRow <= dataGrid.Rows.Count - 1)
                            {
                                DataGridViewCell cell = dataGrid[iCol, iRow];
                                // Example: clipboard "1\t2\n3\t4" pasted at row 5, column 1 writes
                                // 1 and 2 into row 5 and 3 and 4 into row 6, columns 1 and 2.
                                if (!selectedCellsOnly || (selectedCellsOnly && cell.Selected))
                                {
                                    cell.Value = rowData[rowKey][colKey];
                                    ImageDataCellIndex dataCell = new ImageDataCellIndex(channelTab.SelectedIndex,
                                        iRow, iCol, (String)cell.Value);
                                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                                        (ImageDataUpdateEventArgs.eType.CellPut, imgTab, dataCell);
                                    ImageDataUpdated(this, args);
                                }
                            }
                            iCol++;
                        }
                        iRow++;
                    }
                }
                dataGrid.CellValueChanged          += new DataGridViewCellEventHandler(dataGrid_CellValueChanged);
                dataGrid.CellValuePushed           += new DataGridViewCellValueEventHandler(dataGrid_CellValuePushed);
            }
        }

        /// <summary>
        /// Returns the smallest row and the smallest column among the selected cells, or null with
        /// none. The cell returned need not itself be selected. Example: cells at (row 2, column 3)
        /// and (row 4, column 1) give row 2, column 1.
        /// </summary>
        private DataGridViewCell GetStartCell(DataGridView dgView)
        {
            if (dgView.SelectedCells.Count == 0)
                return null;

            int rowIndex = dgView.Rows.Count - 1;
            int colIndex = dgView.Columns.Count - 1;

            foreach (DataGridViewCell dgvCell in dgView.SelectedCells)
            {
                if (dgvCell.RowIndex < rowIndex)
                    rowIndex = dgvCell.RowIndex;
                if (dgvCell.ColumnIndex < colIndex)
                    colIndex = dgvCell.ColumnIndex;
            }

            return dgView[colIndex, rowIndex];
        }

        /// <summary>
        /// Splits clipboard text into lines on '\n' and fields on '\t', keyed by zero-based line
        /// and field number. Example: "a\tb\nc" gives {0: {0: a, 1: b}, 1: {0: c}}.
        /// </summary>
        private Dictionary<int, Dictionary<int, String>> ClipBoardValues(String clipboardValue)
        {
            Dictionary<int, Dictionary<int, String>> copyValues =
                new Dictionary<int, Dictionary<int, String>>();

            String[] lines = clipboardValue.Split('\n');

            for (int i = 0; i <= lines.Length - 1; i++)
            {
                copyValues[i] = new Dictionary<int, string>();
                String[] lineContent = lines[i].Split('\t');
                if (lineContent.Length == 0)
                    copyValues[i][0] = String.Empty;
                else
                {
                    for (int j = 0; j <= lineContent.Length - 1; j++)
                        copyValues[i][j] = lineContent[j];
                }
            }

            return copyValues;
        }
        
        /// <summary>
        /// The key of the Ctrl shortcut last handled on the grid, until it is released (Ctrl may be
        /// released first) or an edit has not begun on its release.
        /// </summary>
        private Keys shortcutKey;

        /// <summary>
        /// Releasing the recorded key clears it, so later edits are not blocked.
        /// </summary>
        private void dataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == shortcutKey)
                shortcutKey = Keys.None;
        }

        /// <summary>
        /// Handles Ctrl shortcuts on the grid when any cell is selected. Keys not handled return
        /// before shortcutKey is set, so only handled keys block the next edit.
        /// </summary>
        private void dataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control) && (dataGrid.SelectedCells.Count > 0))
            {
                if (e.KeyCode == Keys.C)
                {
                    e.SuppressKeyPress = true;
                    CopyToClipboard();        // Copy 
                }
                else if (e.KeyCode == Keys.X)   // cut
                {
                    e.SuppressKeyPress = true;
                    CopyToClipboard();

                    foreach (DataGridViewCell dgvCell in dataGrid.SelectedCells)
                        dgvCell.Value = string.Empty;   // Clear selected cells
                }
                else if (e.KeyCode == Keys.V)    // paste
                    PasteClipboardValue();
                // The context menu's shortcut keys, which Mono does not route to its items.
                else if (e.KeyCode == Keys.I)
                    insertRowsToolStripMenuItem_Click(sender, e);
                else if (e.KeyCode == Keys.D)
                    deleteRowsToolStripMenuItem_Click(sender, e);
                else
                    return;

                shortcutKey = e.KeyCode;
            }
        }

        /// <summary>
        /// Inserts as many rows as are selected whole, or one, above the top of the selection.
        /// Example: whole rows 3 to 5 selected insert 3 rows at row 3.
        /// </summary>
        private void insertRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int numPoints = 1;

            if (dataGrid.SelectedRows.Count > 0)
                numPoints = dataGrid.SelectedRows.Count;

            DataGridViewCell cell = GetStartCell(dataGrid);

            insertRows(cell.RowIndex, numPoints);
        }

        /// <summary>
        /// Deletes the whole selected rows, or the current row when a single cell is selected,
        /// starting at the top of the selection. A range of several cells deletes nothing.
        /// </summary>
        private void deleteRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int numPoints = 1;

            // Delete one row if no rows selected.  Do not delete if range of cells selectecd.
            if (dataGrid.SelectedRows.Count > 0)
                numPoints = dataGrid.SelectedRows.Count;
            else if (dataGrid.SelectedCells.Count > 1) 
                return;

            DataGridViewCell cell = GetStartCell(dataGrid);

            deleteRows(cell.RowIndex, numPoints);
        }

        /// <summary>
        /// Runs the beam-steering calculator. The dialog gets the channel count; its results are
        /// copied into an imgPhaseCalc that travels with the PhaseCalc event.
        /// </summary>
        private void beamSteeringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            beamSteer.numChannels = (int)chanCount.Value;

            if (System.Windows.Forms.DialogResult.OK == beamSteer.ShowDialog())
            {
                imgPhaseCalc calc = new imgPhaseCalc();

                calc.BraggFreq       = beamSteer.getBraggFreq;
                calc.Wavelength      = beamSteer.getWavelength;
                calc.Material        = beamSteer.getMaterial;
                calc.GeomConst       = beamSteer.getGeomConst;
                calc.XYAxis          = beamSteer.getXYAxis;

                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.PhaseCalc, imgTab, calc);
                    ImageDataUpdated(this, args);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs the RF amplitude compensator. The upper scale travels as text in the cell value, or
        /// "No Override" when override is off. Channel, row and column are all 0.
        /// </summary>
        private void rFAmpCompToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.OK == amplComp.ShowDialog())
            {
                ListViewItem item = imgListView.SelectedItems[0];

                if (item.Name != "<Placeholder>")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataCellIndex dataCell = new ImageDataCellIndex(0, 0, 0, amplComp.upperScale.ToString());

                    if (!amplComp.overrideAmpl)
                        dataCell.Value = "No Override";

                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.AmplCompDDS, imgTab, dataCell);
                    ImageDataUpdated(this, args);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Exposes the power-programming dialog's interpolation type to the code that handles
        /// PowerProg.
        /// </summary>
        public int aODPowerProgInterpType
        {
            get
            {
                return (powerProg.getInterpType);
            }
        }

        /// <summary>
        /// The dialog gets the editor's preferences. On OK, arrayPoint is filled with one
        /// frequency-and-amplitude point per power entry, with no channel set, and sent with
        /// PowerProg.
        /// </summary>
        private void aODPowerProgrammingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            powerProg.setPrefs = imgEditPrefs;

            if (System.Windows.Forms.DialogResult.OK == powerProg.ShowDialog())
            {
                arrayPoint.Clear();
    
                for(int i = 0; i < powerProg.numPowerPts; i++)
                {
                    imgPoint newPoint = new imgPoint();
                    newPoint.Frequency = powerProg.getPowerFreq(i);
                    newPoint.Amplitude = powerProg.getPowerAmpl(i);
                    arrayPoint.Add(newPoint);
                }

                ListViewItem item = imgListView.SelectedItems[0];
                               
                if (item.Name != "<Placeholder>")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    imgTableElem imgTab = new imgTableElem(item.SubItems[0].Text, Int32.Parse(item.SubItems[1].Text),
                        Int32.Parse(item.SubItems[2].Text));
                    ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                        (ImageDataUpdateEventArgs.eType.PowerProg, imgTab);
                    ImageDataUpdated(this, args);
                    Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
