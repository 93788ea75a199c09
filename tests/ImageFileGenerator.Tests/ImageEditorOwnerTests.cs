/*
 * Tests of the image editor working with its owning main window. Each test opens a project through
 * Helpers.MainWith and opens the editor. It then either raises ImageDataUpdateEventArgs straight
 * into the main window's handler or works the editor's own controls. Finally it checks the
 * ImageFile held by the main window's project. Modal dialogs and message boxes are answered by
 * timers started before the action that opens them. In the sample file, point k on channel ch has
 * SyncData 10k+ch, Frequency 100000000(k+1)+ch, Amplitude 100k+ch and Phase 1000k+ch.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using E = ImageFileGenerator.ImageDataUpdateEventArgs.eType;

namespace ImageFileGenerator.Tests
{
    public class ImageEditorOwnerTests
    {
        static string[] Names(ImageFile iF)
        {
            // Joining name and Index lets one assertion check the order of the images and each
            // one's stored Index together.
            return Enumerable.Range(0, iF.Count).Select(i => iF.getImage(i).Name + "#" + iF.getImage(i).Index).ToArray();
        }

        [Fact]
        public void ImagesAreCreatedRenamedMovedAndDeletedInTheFile()
        {
            using (MainForm main = Helpers.MainWith(new ImageFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                Button create = Helpers.Find<Button>(editor, "btnCreateImage");
                // The timer must be started before the click, because the click blocks in the
                // modal dialog until the timer presses OK. The empty set-up keeps the offered
                // name.
                Helpers.Answer<NewImageFileName>(d => { });
                create.PerformClick();
                Helpers.Answer<NewImageFileName>(d => { });
                create.PerformClick();

                ImageFile iF = Helpers.FileOf(main, 0);
                // The second image gets " <1>" added so its name differs from the first.
                Assert.Equal(new[] { "New Image#0", "New Image <1>#1" }, Names(iF));

                // Rename the image at Index 1 to Beam, then move it up. The assertion shows the
                // Index values are renumbered to the new positions.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ImageChange, new imgTableElem("Beam", 1, 2)));
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ImageUp, new imgTableElem("Beam", 1, 2)));
                Assert.Equal(new[] { "Beam#0", "New Image#1" }, Names(iF));

                // Beam moves back to position 1, leaving New Image at 0, which is then deleted.
                // Beam is renumbered to 0.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ImageDown, new imgTableElem("Beam", 0, 2)));
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.DelImage, new imgTableElem("New Image", 0, 2)));
                Assert.Equal(new[] { "Beam#0" }, Names(iF));

                // A label edit cancelled with Escape keeps the name.
                Input(Helpers.Find<ListView>(editor, "imgListView"), "OnAfterLabelEdit", new LabelEditEventArgs(0));
                Assert.Equal(new[] { "Beam#0" }, Names(iF));
            }
        }

        [Fact]
        public void ImageGetLoadsTheEditorAndImagePutStoresItBack()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                imgTableElem second = new imgTableElem("Img1", 1, 3);
                // The element's Index 1 selects Img1, with 4 channels, SDOR bit 4 (3 plus its
                // index) and DAC0 on channel 1.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ImageGet, second));
                Assert.Equal(4, editor.ChannelCount);
                Assert.Equal(OBVATOImage.SDORTypes.Pulse, editor.imgSyncType);
                Assert.True(editor.getSDORCheckState(4));
                Assert.Equal(OBVATOImage.SDORCtrl.DAC0, editor.getSDORControl(1));
                Assert.Equal(3, editor.getNumPts());

                editor.ChannelCount = 3;
                editor.imgSyncType = OBVATOImage.SDORTypes.Level;
                editor.setSDORCheckState(11, true);
                editor.setSDORControl(2, OBVATOImage.SDORCtrl.Digital);
                editor.imgDescription = "edited";
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ImagePut, second));

                OBVATOImage img = Helpers.FileOf(main, 0).getImage(1);
                Assert.Equal(3, img.Channels);
                Assert.Equal(OBVATOImage.SDORTypes.Level, img.SyncType);
                // Bit 4 is checked alongside the new bit 11, showing that ImagePut keeps bits the
                // edit left alone.
                Assert.True(img.getSDORBit(11) && img.getSDORBit(4));
                Assert.Equal(OBVATOImage.SDORCtrl.Digital, img.getSDORCtrl(2));
                Assert.Equal("edited", img.Desc);
            }
        }

        [Fact]
        public void CellsAreWrittenAndReadInTheDisplayPreferences()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main, freqPref: 2))
            {
                imgTableElem second = new imgTableElem("Img1", 1, 3);
                // This writes 125.5 to row 2's frequency on channel 3 of Img1, with column 1 being
                // frequency. The next asserts show nothing else moved: channel 2 keeps 300000002
                // and channel 0's amplitude keeps 200.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.CellPut, second, new ImageDataCellIndex(3, 2, 1, "125.5")));

                OBVATOImage img = Helpers.FileOf(main, 0).getImage(1);
                Assert.Equal(125.5, Helpers.Point(img, 2, 3).FrequencyMHz, 4);
                Assert.Equal(300000002u, Helpers.Point(img, 2, 2).Frequency);
                Assert.Equal(200u, Helpers.Point(img, 2, 0).Amplitude);
                // With frequency preference 2, the cell reads back in MHz with four decimals.
                Assert.Equal("125.5000", Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.CellGet, second, new ImageDataCellIndex(3, 2, 1))));

                // A culture with a decimal comma reads and shows the fraction the same.
                System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as its decimal separator. The handler must still parse
                // "70.25" and print "70.2500" with a point.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.CellPut, second, new ImageDataCellIndex(3, 2, 1, "70.25")));
                    Assert.Equal("70.2500", Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.CellGet, second, new ImageDataCellIndex(3, 2, 1))));
                }
                finally
                {
                    // Restored in finally so a failed assertion cannot leave the German culture on
                    // the test thread.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }

                // The grid can ask for a row it has just grown before the image is resized.
                Assert.Equal("", Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.CellGet, second, new ImageDataCellIndex(3, 3, 1))));
            }
        }

        [Fact]
        public void PastedBlockGoesToTheImageAndAnUnchangedEditIsNotSpread()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);
                DataGridView grid = Helpers.Find<DataGridView>(editor, "dataGrid");

                // Tabs separate columns and newlines separate rows, so this is a 2 by 2 block.
                Clipboard.SetText("7\t8\n9\t10");
                // The current cell is the block's top-left corner. Rows 1 and 2 get sync (column
                // 0) and frequency (column 1) on channel 0.
                grid.CurrentCell = grid[0, 1];
                Helpers.Field<ToolStripMenuItem>(editor, "pasteToolStripMenuItem1").PerformClick();
                Assert.Equal(new uint[] { 7, 8, 9, 10 }, new[] { Helpers.Point(img, 1, 0).SyncData, Helpers.Point(img, 1, 0).Frequency,
                    Helpers.Point(img, 2, 0).SyncData, Helpers.Point(img, 2, 0).Frequency });

                // Mono reports an edit that ends unchanged as a change; it must not fill the selection.
                grid.CurrentCell = grid[0, 1];
                // A second selected cell makes a spread visible: without the guard, row 1's
                // frequency would take the 7 from the edited sync cell.
                grid[1, 1].Selected = true;
                grid.BeginEdit(true);
                grid.EndEdit();
                // 8 is the value the paste left there.
                Assert.Equal(8u, Helpers.Point(img, 1, 0).Frequency);
            }
        }

        /// <summary>
        /// Hands a control an input event as the message loop does.
        /// </summary>
        static void Input(Control control, string method, EventArgs e)
        {
            // The method is looked up by e's exact type, so a MouseEventArgs picks the
            // MouseEventArgs overload. The call runs at once on the test thread.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        [Fact]
        public void ContextMenuAndShortcutKeysActOnTheSelection()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);
                DataGridView grid = Helpers.Find<DataGridView>(editor, "dataGrid");

                // Mono selects the right-clicked cell alone; the menu's Copy still takes the block.
                grid.CurrentCell = grid[1, 1];
                // The block is column 1, rows 0 and 1: channel 0 frequencies of 100000000 and
                // 200000000.
                grid[1, 0].Selected = true;
                Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
                MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0);
                Input(grid, "OnMouseDown", right);
                Input(grid, "OnMouseClick", right);
                Helpers.Field<ToolStripMenuItem>(editor, "copyToolStripMenuItem1").PerformClick();
                // Both cells of the block are on the clipboard, not just the clicked one. The
                // split drops the line-end characters.
                Assert.Equal(new[] { "100000000", "200000000" }, Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));

                // Ctrl+I and Ctrl+D. Mono tries to begin an edit on the I key's release: none begins,
                // and the next key typed begins one.
                grid.CurrentCell = grid[1, 1];
                Input(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.I));
                Assert.Equal(new uint[] { 100000000, 0, 200000000, 300000000 }, img.PointList.Select(p => { p.Channel = 0; return p.Frequency; }));
                grid.CurrentCell = grid[1, 1];
                Assert.False(grid.BeginEdit(true));
                Input(grid, "OnKeyUp", new KeyEventArgs(Keys.I));
                Assert.True(grid.BeginEdit(true));
                grid.CancelEdit();
                // The current cell is still in row 1, so Ctrl+D removes the inserted row and row 1
                // holds 200000000 again.
                Input(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D));
                Assert.Equal(3, img.PointCount);
                Assert.Equal(200000000u, Helpers.Point(img, 1, 0).Frequency);
            }
        }

        [Fact]
        public void RowEventsResizeTheImageWhereTheEditorSays()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                // Points is the row count here: 2 zero rows go in before row 1 of the original 0,
                // 10, 20.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.InsertRows, new imgTableElem("Img0", 0, 2), new ImageDataCellIndex(0, 1, 0)));
                Assert.Equal(new uint[] { 0, 0, 0, 10, 20 }, img.PointList.Select(p => { p.Channel = 0; return p.SyncData; }));

                // Deleting 2 rows from row 2 removes one inserted zero and the 10.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.DeleteRows, new imgTableElem("Img0", 0, 2), new ImageDataCellIndex(0, 2, 0)));
                Assert.Equal(new uint[] { 0, 0, 20 }, img.PointList.Select(p => { p.Channel = 0; return p.SyncData; }));

                // For RefreshRows, Points is the new total.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.RefreshRows, new imgTableElem("Img0", 0, 6)));
                Assert.Equal(6, img.PointCount);

                // Answering No to fewer points keeps the count in the box, the list and the grid.
                TextBox numPts = Helpers.Find<TextBox>(editor, "textNumPts");
                numPts.Text = "2";
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Warning");
                    if (box == null)
                        return;
                    timer.Stop();
                    box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick();
                };
                timer.Start();
                Input(numPts, "OnKeyDown", new KeyEventArgs(Keys.Return));
                // The editor still shows the sample's 3 points, since the row events above went
                // straight to the handler.
                Assert.Equal("3", numPts.Text);
                Assert.Equal("3", Helpers.Find<ListView>(editor, "imgListView").Items[0].SubItems[2].Text);
                Assert.Equal(3, Helpers.Find<DataGridView>(editor, "dataGrid").RowCount);
            }
        }

        [Fact]
        public void FunctionGeneratorValuesArePutFromTheirRowAsFarAsTheImageReaches()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                Helpers.Answer<FuncGenForm>(d =>
                {
                    // Apply choice 1 with only channel 1 checked spreads 100 to 300 over the 3
                    // points. The step is 100, giving 100, 200 and 300.
                    Helpers.Find<ComboBox>(d, "comboBoxApply").SelectedIndex = 1;
                    Helpers.Find<CheckBox>(d, "checkCh1").Checked = true;
                    Helpers.Find<TextBox>(d, "textBox1").Text = "100";
                    Helpers.Find<TextBox>(d, "textBox2").Text = "300";
                });
                Helpers.Tool(editor, "functionGeneratorToolStripMenuItem");
                Assert.Equal(new uint[] { 100, 200, 300 }, new[] { 0, 1, 2 }.Select(k => Helpers.Point(img, k, 1).Frequency));
                // Channel 0 keeps its sample frequency.
                Assert.Equal(100000000u, Helpers.Point(img, 0, 0).Frequency);

                editor.arrayPoint.Clear();
                for (uint k = 0; k < 4; k++)
                    editor.arrayPoint.Add(new imgPoint(0, 0, 0, 7 + k));
                // Column 3 is phase, starting at row 1. Rows 1 and 2 take 7 and 8, the extra 9 and
                // 10 fall past the image's end, and row 0 keeps 0.
                Helpers.Raise(main, editor, new ImageDataUpdateEventArgs(E.ArrayPut, new imgTableElem("Img0", 0, 3), new ImageDataCellIndex(0, 1, 3)));
                Assert.Equal(new uint[] { 0, 7, 8 }, new[] { 0, 1, 2 }.Select(k => Helpers.Point(img, k, 0).Phase));
                Assert.Equal(3, img.PointCount);
            }
        }
    }
}
