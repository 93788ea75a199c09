/*
 * Drives the spreadsheet import dialog against a small sheet and checks what lands in the image's
 * points. Each editor test loads the sample project, sets the dialog's answers through
 * AnswerImport, then clicks the import menu item with Helpers.Tool and reads the points back by
 * channel with Mhz. Those reads switch every point's Channel as they go, so a later read that sets
 * no Channel sees whichever channel was read last. The last test calls the dialog's cell-reference
 * parser and cell reader directly, with no editor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageFileGenerator.Tests
{
    public class ImportExcelTests
    {
        // Data/points.xlsx, column A empty, row 1 headings:
        //   B sync (hex text)  C frequency (MHz)  D amplitude (formatted as %)  E frequency (MHz)
        //   0x1A               50                 50%                          10
        //   0x2B               75.5               25%                          20
        //   0x3C               100                100%                         30
        //   0x4D               125                57%                          40
        static readonly string sheet = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "points.xlsx");

        /// <summary>
        /// Answers the import dialog: the sheet, start cells [channel, column], and values read as
        /// hex sync, MHz and %.
        /// </summary>
        static void AnswerImport(string file, int points, string[,] startCells, Action<ImportExcelForm> more = null)
        {
            Helpers.Answer<ImportExcelForm>(d =>
            {
                d.readSheet(file);
                DataGridView cells = Helpers.Find<DataGridView>(d, "gridStartCells");
                // startCells is indexed [channel, column] but the DataGridView indexer is [column,
                // row], so each grid row holds one channel's start cells; a null leaves that cell
                // empty.
                for (int ch = 0; ch < 4; ch++)
                    for (int col = 0; col < 4; col++)
                        cells[col, ch].Value = startCells[ch, col];
                Helpers.Find<ComboBox>(d, "comboSync").SelectedIndex = 1;
                Helpers.Find<ComboBox>(d, "comboFreq").SelectedIndex = 2;
                Helpers.Find<ComboBox>(d, "comboAmpl").SelectedIndex = 2;
                Helpers.Find<NumericUpDown>(d, "numPoints").Value = points;
                if (more != null)
                    more(d);
            });
        }

        static double[] Mhz(OBVATOImage img, int channel)
        {
            // Setting Channel inside the Select makes FrequencyMHz report that channel and leaves
            // each point on it; rounding to three places lets the doubles compare exactly.
            return img.PointList.Select(p => { p.Channel = channel; return Math.Round(p.FrequencyMHz, 3); }).ToArray();
        }

        [Fact]
        public void ImportReplacesThePointsWithTheSheetsValues()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                // Channel 0 reads sync, frequency and amplitude from row 2 down; channel 1 reads
                // only frequency, starting one row lower at C3.
                AnswerImport(sheet, 4, new string[,] { { "B2", "C2", "D2", null }, { null, "C3", null, null }, { null, null, null, null }, { null, null, null, null } });
                Helpers.Tool(editor, "importDataToolStripMenuItem");

                Assert.Equal(4, img.PointCount);
                Assert.Equal(new uint[] { 0x1A, 0x2B, 0x3C, 0x4D }, img.PointList.Select(p => { p.Channel = 0; return p.SyncData; }));
                Assert.Equal(new[] { 50, 75.5, 100, 125 }, Mhz(img, 0));
                // No Channel is set here, so these are channel 0 values, left by the Mhz call just
                // above. They match 1023 times the percentage with the fraction dropped: 50% is
                // 511.5 → 511, 25% is 255.75 → 255, 57% is 583.11 → 583.
                Assert.Equal(new uint[] { 511, 255, 1023, 583 }, img.PointList.Select(p => p.Amplitude));
                // Starting a row lower, channel 1 gets rows 3 to 5, and its fourth point, on empty
                // row 6, reads 0.
                Assert.Equal(new[] { 75.5, 100, 125, 0 }, Mhz(img, 1));

                // A file that can't be read imports nothing.
                string text = Helpers.TempFile(".xlsx");
                // Plain text under an .xlsx name can't be read, and the assertions below check
                // that the points from the first import remain.
                File.WriteAllText(text, "not a spreadsheet");
                AnswerImport(text, 2, new string[,] { { "B2", null, null, null }, { null, null, null, null }, { null, null, null, null }, { null, null, null, null } });
                Helpers.Tool(editor, "importDataToolStripMenuItem");
                Assert.Equal(4, img.PointCount);
                Assert.Equal(0x1Au, Helpers.Point(img, 0, 0).SyncData);
            }
        }

        [Fact]
        public void InterleavedCellsGoToTheChannelsInTurnFromTheStartOffset()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                AnswerImport(sheet, 4, new string[,] { { null, "E2", null, null }, { null, null, null, null }, { null, null, null, null }, { null, null, null, null } }, d =>
                {
                    Helpers.Find<CheckBox>(d, "checkInterleaved").Checked = true;
                    Helpers.Find<ComboBox>(d, "comboStartOffset").SelectedIndex = 1;
                });
                Helpers.Tool(editor, "importDataToolStripMenuItem");

                // With start offset 1 the cells E2 to E5 alternate starting from channel 1: 10 and
                // 30 go to channel 1, 20 and 40 to channel 0, giving two points each.
                Assert.Equal(new[] { 20.0, 40 }, Mhz(img, 0));
                Assert.Equal(new[] { 10.0, 30 }, Mhz(img, 1));
            }
        }

        [Fact]
        public void AppendInsertsThePointsAtTheSelectedRows()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);
                DataGridView grid = Helpers.Find<DataGridView>(editor, "dataGrid");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;

                AnswerImport(sheet, 2, new string[,] { { null, "C2", null, null }, { null, null, null, null }, { null, null, null, null }, { null, null, null, null } }, d =>
                    Helpers.Find<CheckBox>(d, "checkAppend").Checked = true);
                Helpers.Tool(editor, "importDataToolStripMenuItem");

                Assert.Equal(5, img.PointCount);
                // Reads as the sample's syncs 0, 10, 20 with two new points inserted at indices 1
                // and 2; these hold 0 because no sync start cell was given.
                Assert.Equal(new uint[] { 0, 0, 0, 10, 20 }, img.PointList.Select(p => { p.Channel = 0; return p.SyncData; }));
                Assert.Equal(50, Mhz(img, 0)[1]);
                Assert.Equal(75.5, Mhz(img, 0)[2]);
            }
        }

        [Fact]
        public void CellReferencesAndPercentCellsAreReadAsTheSheetShowsThem()
        {
            using (ImportExcelForm form = new ImportExcelForm())
            {
                int row, chan;
                Assert.True(form.getCellReference("B2", out row, out chan));
                Assert.Equal(new[] { 2, 2 }, new[] { row, chan });
                // Input is trimmed and case-insensitive, and the second out value is the column
                // number: AA is 26 + 1 = 27.
                Assert.True(form.getCellReference(" aa10 ", out row, out chan));
                Assert.Equal(new[] { 10, 27 }, new[] { row, chan });
                // A leading digit, a missing row, row 0, a range and empty text all fail.
                foreach (string bad in new[] { "2B", "B", "B0", "B2:C4", "" })
                    Assert.False(form.getCellReference(bad, out row, out chan));

                form.readSheet(sheet);
                Assert.True(form.ValidFile);
                Assert.Equal(5, form.LastRow);
                // Arguments read as first row, last row, column and whether to return the shown
                // text. Column D, rows 2 to 6, gives the percentages without the sign, and row 6,
                // past LastRow 5, gives an empty string.
                Assert.Equal(new[] { "50", "25", "100", "57", "" }, form.getCellList(2, 6, 4, true));
                // With the flag false, a percentage cell returns its stored fraction instead.
                Assert.Equal(new[] { "0.5", "0.25" }, form.getCellList(2, 3, 4, false));
                Assert.Equal(new[] { "75.5", "100" }, form.getCellList(3, 4, 3, true));
                Assert.Equal(new[] { "Sync", "0x1A" }, form.getCellList(1, 2, 2, false));
                Assert.Equal(new[] { "" }, form.getCellList(2, 2, 9, false));
            }
        }
    }
}
