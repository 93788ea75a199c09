/*
 * Checks the main window's project save and reopen, image file export and import, and sequence
 * table editing, each starting from Helpers.SampleFile. The save test reopens each format in a
 * fresh, shown MainForm and compares its controls and content. The export test imports back into
 * the same window. The refusal test calls ImageFile directly with no form. The sequence test edits
 * seqGrid cells and clicks its buttons, then reads the results straight from the file's SeqList.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageFileGenerator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void SavedProjectReopensInBothFormats()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            {
                foreach (string extension in new[] { ".xml", ".gz" })
                {
                    string path = Helpers.TempFile(extension);
                    main.saveProject(path);
                    byte[] head = File.ReadAllBytes(path).Take(2).ToArray();
                    // 0x1f 0x8b is the gzip signature, so only the .gz save is compressed and the
                    // .xml save stays plain.
                    Assert.Equal(extension == ".gz", head[0] == 0x1f && head[1] == 0x8b);

                    using (MainForm reopened = new MainForm())
                    {
                        reopened.Show();
                        reopened.openProject(path);

                        Assert.Equal("Sample", Helpers.Find<ListView>(reopened, "lstImageFiles").Items[0].Text);
                        Assert.Equal("Ann", Helpers.Find<TextBox>(reopened, "txtAuthor").Text);
                        Assert.Equal("Repeat From", Helpers.Find<ComboBox>(reopened, "cmbSeqTerm").Text);
                        // Built with ToString so the expected text follows the current culture's
                        // decimal separator.
                        Assert.Equal(12.5.ToString(), Helpers.Find<DataGridView>(reopened, "seqGrid")[2, 0].Value);
                        Helpers.AssertSameContent(Helpers.SampleFile(), Helpers.FileOf(reopened, 0), true);
                    }
                }
            }
        }

        [Fact]
        public void ExportedFileImportsAsANewFileWithTheSameContent()
        {
            // The project lists the images out of Index order.
            ImageFile sample = Helpers.SampleFile();
            // After the swap, list position and Index disagree, yet the exported and imported
            // copies must still compare equal.
            sample.getImage(0).Index = 1;
            sample.getImage(1).Index = 0;

            using (MainForm main = Helpers.MainWith(sample))
            {
                string path = Helpers.TempFile(".ihh");
                main.exportImageFile(path);
                main.importImageFile(path);

                // The imported copy is added as a second file and becomes the selected one.
                Assert.Equal(1, Helpers.Find<ListView>(main, "lstImageFiles").SelectedIndices[0]);
                Helpers.AssertSameContent(Helpers.FileOf(main, 0), Helpers.FileOf(main, 1), false);
            }
        }

        [Fact]
        public void ExportAndImportRefuseWhatTheyCannotWriteOrRead()
        {
            ImageFile iF = Helpers.SampleFile();
            string path = Helpers.TempFile(".ihh");
            string s;

            iF.SeqList[0].Name = "Gone";
            // Every sequence name must match an image; a failed export writes no file.
            Assert.False(iF.Export(path, out s));
            Assert.Equal("Unmatched Image Name in Sequence Table", s);
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "a text file, not an image file");
            // A failed import leaves the existing two images and two sequence entries in place.
            Assert.False(iF.Import(path, out s));
            Assert.EndsWith(".IHH Image File", s);
            Assert.Equal(2, iF.Count);
            Assert.Equal(2, iF.SeqCount);
        }

        [Fact]
        public void SequenceTableChangesGoToTheFile()
        {
            ImageFile sample = Helpers.SampleFile();
            sample.SeqList[1].Name = "Gone";

            using (MainForm main = Helpers.MainWith(sample))
            {
                List<SeqEntry> seq = Helpers.FileOf(main, 0).SeqList;
                DataGridView grid = Helpers.Find<DataGridView>(main, "seqGrid");

                // EntryGet filled the rows; a name the file doesn't hold shows as no choice.
                Assert.Equal("Img1", grid[0, 0].Value);
                Assert.Equal("3", grid[1, 0].Value);
                // Row 1 names Gone, which matches no image, so its name cell stays empty.
                Assert.Null(grid[0, 1].Value);

                // EntryPut: an edited cell is stored, and a row without a choice keeps its name.
                grid[1, 1].Value = "8";
                Assert.Equal(8, seq[1].Rpts);
                // Editing only the repeat cell leaves the stored name alone, even though the grid
                // shows none.
                Assert.Equal("Gone", seq[1].Name);

                Helpers.Find<Button>(main, "btnNewEntry").PerformClick();
                Assert.Equal(3, grid.RowCount);
                grid[0, 2].Value = "Img0";
                grid[1, 2].Value = "9";
                grid[2, 2].Value = "not a number";
                Assert.Equal("Img0", seq[2].Name);
                Assert.Equal(9, seq[2].Rpts);
                // Column 2 text that isn't a number is written back to the cell as 0.
                Assert.Equal("0", grid[2, 2].Value);

                Helpers.Find<Button>(main, "btnEntryUp").PerformClick();
                // The new entry is the current row here; Up swaps it with the row above, and the
                // current cell follows it to row 1.
                Assert.Equal(new[] { 3, 9, 8 }, seq.Select(e => e.Rpts));
                Assert.Equal(1, grid.CurrentCell.RowIndex);

                Helpers.Find<Button>(main, "btnEntryDown").PerformClick();
                Assert.Equal(new[] { 3, 8, 9 }, seq.Select(e => e.Rpts));

                grid.CurrentCell = grid[0, 0];
                Helpers.Find<Button>(main, "btnDelEntry").PerformClick();
                // Delete removes the current row's entry from both SeqList and the grid.
                Assert.Equal(new[] { 8, 9 }, seq.Select(e => e.Rpts));
                Assert.Equal(2, grid.RowCount);
            }
        }
    }
}
