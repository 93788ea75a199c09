using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests drive real forms on one display, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImageFileGenerator.Tests
{
    static class Helpers
    {
        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// An image file with two images (2 and 4 channels, 3 points, distinct values per point and
        /// channel), two sequence rows and a RepeatFrom termination.
        /// </summary>
        public static ImageFile SampleFile()
        {
            ImageFile iF = new ImageFile();
            iF.ImageFileName = "Sample";
            iF.Author = "Ann";
            iF.Company = "Lab";
            iF.Revision = "C";
            iF.Description = "Two images";
            iF.Trigger = ImageFile.ImgTrigger.External;
            iF.SeqTerm = SeqEntry.SeqTermType.RepeatFrom;
            iF.SeqTermIndex = 1;

            for (int n = 0; n < 2; n++)
            {
                OBVATOImage img = new OBVATOImage();
                img.Name = "Img" + n;
                img.Index = n;
                img.Channels = 2 + 2 * n;
                img.PointCount = 3;
                img.SyncType = OBVATOImage.SDORTypes.Pulse;
                img.setSDORBit(3 + n, true);
                img.setSDORCtrl(1, OBVATOImage.SDORCtrl.DAC0);

                for (int k = 0; k < 3; k++)
                {
                    imgPoint p = img.PointList[k];
                    for (int ch = 0; ch < img.Channels; ch++)
                    {
                        p.Channel = ch;
                        p.SyncData = (uint)(10 * k + ch);
                        p.Frequency = (uint)(100000000 * (k + 1) + ch);
                        p.Amplitude = (uint)(100 * k + ch);
                        p.Phase = (uint)(1000 * k + ch);
                    }
                }
                iF.AddImage(img);
            }

            iF.SeqList.Add(new SeqEntry { Name = "Img1", Rpts = 3, SyncDel = 12.5, IntOsc = 4, ClkDiv = 4, ImgDelay = 2.5 });
            iF.SeqList.Add(new SeqEntry { Name = "Img0", Rpts = 7 });
            return iF;
        }

        /// <summary>
        /// A shown main window whose project, opened as a user opens one, holds the given file.
        /// </summary>
        public static MainForm MainWith(ImageFile iF)
        {
            ImageProject project = new ImageProject();
            project.Add(iF);
            string path = TempFile(".xml");
            Assert.True(project.WriteToFile(path));

            MainForm main = new MainForm();
            main.Show();
            main.openProject(path);
            return main;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static ImageFile FileOf(MainForm main, int i)
        {
            return Field<ImageProject>(main, "project").Retrieve(i);
        }

        /// <summary>
        /// The display preferences the next editor reads (not saved).
        /// </summary>
        public static void SetPrefs(int sync, int freq, int ampl, int phase)
        {
            Properties.Settings.Default.syncPrefSetting = sync;
            Properties.Settings.Default.freqPrefSetting = freq;
            Properties.Settings.Default.amplPrefSetting = ampl;
            Properties.Settings.Default.phasePrefSetting = phase;
        }

        /// <summary>
        /// The image editor as the main window opens it on its selected file, shown, with the
        /// given display preferences.
        /// </summary>
        public static ImageEditForm Editor(MainForm main, int freqPref = 0, int amplPref = 0)
        {
            SetPrefs(0, freqPref, amplPref, 0);
            ImageEditForm editor = main.createImageEditor();
            editor.Show();
            Application.DoEvents();
            return editor;
        }

        /// <summary>
        /// Sends one editor event through the main window's handler, as the editor raises it.
        /// </summary>
        public static string Raise(MainForm main, ImageEditForm editor, ImageDataUpdateEventArgs e)
        {
            return main.imageDataUpdateHandler(editor, e);
        }

        /// <summary>
        /// Answers the next modal dialog of type T: sets it up, then presses the named button.
        /// </summary>
        public static void Answer<T>(Action<T> setUp, string button = "btnOK") where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Stop();
                setUp(dlg);
                Find<Button>(dlg, button).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks an entry of the editor's Tools menu.
        /// </summary>
        public static void Tool(ImageEditForm editor, string item)
        {
            ToolStripMenuItem tools = (ToolStripMenuItem)editor.MainMenuStrip.Items[0];
            tools.DropDownItems[item].PerformClick();
        }

        /// <summary>
        /// The two files hold the same images, points, sequence and termination. Image names are
        /// compared only where the format keeps them; sequence rows are matched by image position.
        /// </summary>
        public static void AssertSameContent(ImageFile a, ImageFile b, bool sameNames)
        {
            Assert.Equal(a.Count, b.Count);
            for (int i = 0; i < a.Count; i++)
            {
                OBVATOImage x = a.getImage(i), y = b.getImage(i);
                if (sameNames)
                    Assert.Equal(x.Name, y.Name);
                Assert.Equal(x.Index, y.Index);
                Assert.Equal(x.Channels, y.Channels);
                Assert.Equal(x.PointCount, y.PointCount);
                Assert.Equal(x.SyncType, y.SyncType);
                for (int b2 = 0; b2 < 12; b2++)
                    Assert.Equal(x.getSDORBit(b2), y.getSDORBit(b2));
                for (int ch = 0; ch < x.Channels; ch++)
                {
                    Assert.Equal(x.getSDORCtrl(ch), y.getSDORCtrl(ch));
                    for (int k = 0; k < x.PointCount; k++)
                    {
                        imgPoint p = Point(x, k, ch), q = Point(y, k, ch);
                        Assert.Equal(new[] { p.SyncData, p.Frequency, p.Amplitude, p.Phase },
                            new[] { q.SyncData, q.Frequency, q.Amplitude, q.Phase });
                    }
                }
            }

            Assert.Equal(a.SeqCount, b.SeqCount);
            for (int i = 0; i < a.SeqCount; i++)
            {
                SeqEntry x = a.SeqList[i], y = b.SeqList[i];
                Assert.Equal(ImagePosition(a, x.Name), ImagePosition(b, y.Name));
                Assert.Equal(new[] { x.Rpts, x.SyncDelInt, x.IntOscInt, x.ImgDelayInt },
                    new[] { y.Rpts, y.SyncDelInt, y.IntOscInt, y.ImgDelayInt });
            }
            Assert.Equal(a.Clock, b.Clock);
            Assert.Equal(a.Trigger, b.Trigger);
            Assert.Equal(a.SeqTerm, b.SeqTerm);
            Assert.Equal(a.SeqTermIndex, b.SeqTermIndex);
        }

        static int ImagePosition(ImageFile f, string name)
        {
            for (int i = 0; i < f.Count; i++)
            {
                if (f.getImage(i).Name == name)
                    return i;
            }
            return -1;
        }

        public static imgPoint Point(OBVATOImage img, int row, int channel)
        {
            imgPoint p = img.PointList[row];
            p.Channel = channel;
            return p;
        }
    }
}
