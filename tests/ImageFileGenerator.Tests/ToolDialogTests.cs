/*
 * Drives the image editor's tool dialogs (point copy, beam steering, RF amplitude compensation,
 * the plotter and the power table) and checks the values each one leaves in the points.
 * FileWithFrequencies builds a one-image file with chosen frequencies and a flat amplitude, so
 * each tool's arithmetic can be traced by hand. Column reads one channel's value for every point.
 * Each test sets the dialog's controls through Helpers.Answer, sometimes also passing a button
 * name such as btnCancel or btnClose, before Helpers.Tool clicks the menu item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageFileGenerator.Tests
{
    public class ToolDialogTests
    {
        /// <summary>
        /// A file with one image of the given channels whose points hold these frequencies (MHz)
        /// and amplitude 1000 on every channel.
        /// </summary>
        static ImageFile FileWithFrequencies(int channels, params double[] mhz)
        {
            ImageFile iF = new ImageFile();
            OBVATOImage img = new OBVATOImage();
            img.Name = "Img0";
            img.Channels = channels;
            // PointCount is set before the loop so the points exist for Helpers.Point to reach;
            // every channel of a point gets the same frequency and amplitude 1000.
            img.PointCount = mhz.Length;
            for (int k = 0; k < mhz.Length; k++)
            {
                for (int ch = 0; ch < channels; ch++)
                {
                    imgPoint p = Helpers.Point(img, k, ch);
                    p.FrequencyMHz = mhz[k];
                    p.Amplitude = 1000;
                }
            }
            iF.AddImage(img);
            return iF;
        }

        static uint[] Column(OBVATOImage img, int channel, Func<imgPoint, uint> value)
        {
            // Helpers.Point takes the channel, so the result is one channel's values in point
            // order.
            return Enumerable.Range(0, img.PointCount).Select(k => value(Helpers.Point(img, k, channel))).ToArray();
        }

        [Fact]
        public void CopyPointDataCopiesTheRangeToTheOtherChannel()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                Helpers.Answer<copyPointForm>(d =>
                {
                    Helpers.Find<NumericUpDown>(d, "PtFrom").Value = 2;
                    Helpers.Find<CheckBox>(d, "checkFreq").Checked = true;
                });
                Helpers.Tool(editor, "copyPointDataToolStripMenuItem");

                // The sample's channel 1 frequencies, seen in the plotter test as 100000001,
                // 200000001, 300000001, change only from point 2 on. Point 1 keeps its value, and
                // with only checkFreq ticked the amplitudes stay 1, 101, 201.
                Assert.Equal(new uint[] { 100000001, 200000000, 300000000 }, Column(img, 1, p => p.Frequency));
                Assert.Equal(new uint[] { 1, 101, 201 }, Column(img, 1, p => p.Amplitude));
            }
        }

        [Fact]
        public void BeamSteeringSetsEachChannelsPhaseStep()
        {
            using (MainForm main = Helpers.MainWith(FileWithFrequencies(4, 100)))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                // One point is fetched once and its Channel is switched for each assertion; the
                // second pass overwrites the first pass's phases.
                imgPoint p = Helpers.FileOf(main, 0).getImage(0).PointList[0];

                foreach (bool xy in new[] { false, true })
                {
                    Helpers.Answer<BeamSteeringForm>(d =>
                    {
                        Helpers.Find<NumericUpDown>(d, "numBraggFreq").Value = 150;
                        Helpers.Find<NumericUpDown>(d, "numWavelength").Value = 0.633m;
                        Helpers.Find<CheckBox>(d, "checkXY").Checked = xy;
                    });
                    Helpers.Tool(editor, "beamSteeringToolStripMenuItem");

                    // TeO2 slow shear at 633 nm: n 2.412, v 0.62 mm/µs; pitch 1 mm. The step is
                    // 0.000633 * 1 * 100 * 50 / (2 * 2.412 * 0.62²) = 1.706795 cycles, 254.45°;
                    // XY mode starts channels 2 and 3 again at 0 and one step.
                    double[] expected = xy ? new[] { 0, 254.45, 0, 254.45 } : new[] { 0, 254.45, 148.89, 43.34 };
                    // Without XY the step accumulates and only the fraction of a cycle is kept:
                    // channel 2 is 3.41359 cycles, 148.89°, and channel 3 is 5.120385 cycles,
                    // 43.34°.
                    for (int ch = 0; ch < 4; ch++)
                    {
                        p.Channel = ch;
                        Assert.InRange(p.PhaseDeg, expected[ch] - 0.05, expected[ch] + 0.05);
                    }
                }
            }
        }

        [Fact]
        public void AmplitudeCompensationScalesBySincAndCancelChangesNothing()
        {
            using (MainForm main = Helpers.MainWith(FileWithFrequencies(2, 50, 200, 0)))
            using (ImageEditForm editor = Helpers.Editor(main))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                // Cancel is pressed with override ticked, and no amplitude changes.
                Helpers.Answer<AmplCompForm>(d => Helpers.Find<CheckBox>(d, "checkOverride").Checked = true, "btnCancel");
                Helpers.Tool(editor, "rFAmpCompToolStripMenuItem");
                Assert.Equal(new uint[] { 1000, 1000, 1000 }, Column(img, 1, p => p.Amplitude));

                // sinc(0.1) = 0.98363 at 50 MHz, sinc(0.4) = 0.75683 at 200 MHz, the highest, and
                // sinc(0) = 1 at 0 MHz.
                Helpers.Answer<AmplCompForm>(d => Helpers.Find<CheckBox>(d, "checkOverride").Checked = false);
                Helpers.Tool(editor, "rFAmpCompToolStripMenuItem");
                // Without override the 200 MHz point keeps its amplitude and the others scale by
                // 0.75683 / sinc: 1000 × 0.75683 / 0.98363 = 769.4 → 769 at 50 MHz, and 1000 ×
                // 0.75683 = 756.8 → 756 at 0 MHz.
                Assert.Equal(769u, Helpers.Point(img, 0, 1).Amplitude);
                Assert.InRange(Helpers.Point(img, 1, 1).Amplitude, 999u, 1000u);
                Assert.Equal(756u, Helpers.Point(img, 2, 1).Amplitude);

                Helpers.Answer<AmplCompForm>(d =>
                {
                    Helpers.Find<CheckBox>(d, "checkOverride").Checked = true;
                    Helpers.Find<NumericUpDown>(d, "numUpperScale").Value = 800;
                });
                Helpers.Tool(editor, "rFAmpCompToolStripMenuItem");
                // With override, the 800 upper scale replaces the amplitude the scaling starts
                // from: 800 × 0.75683 / 0.98363 = 615.5 → 615, and the 200 MHz point lands near
                // 800.
                Assert.Equal(615u, Helpers.Point(img, 0, 0).Amplitude);
                Assert.InRange(Helpers.Point(img, 1, 0).Amplitude, 799u, 800u);
            }
        }

        [Fact]
        public void PlotterShowsTheColumnPickedInDisplayUnits()
        {
            using (MainForm main = Helpers.MainWith(Helpers.SampleFile()))
            using (ImageEditForm editor = Helpers.Editor(main, amplPref: 2))
            {
                List<double>[] plotted = null;
                string title = null;

                Helpers.Answer<ImagePlotterForm>(d =>
                {
                    // Before any change the dialog holds the raw channel 1 frequencies in list 1.
                    Assert.Equal(new double[] { 100000001, 200000001, 300000001 }, Helpers.Field<List<double>[]>(d, "plotData")[1]);
                    Helpers.Find<ComboBox>(d, "comboDataType").SelectedIndex = 2;
                    plotted = Helpers.Field<List<double>[]>(d, "plotData");
                    title = Helpers.Field<string>(d, "title");
                }, "btnClose");
                Helpers.Tool(editor, "imagePlotterToolStripMenuItem");

                Assert.Equal("Amplitude (%)", title);
                // Index 2 switches to amplitude as a percentage of 1023: 1 → 0.10, 101 → 9.87, 201
                // → 19.65.
                Assert.Equal(new[] { 0.10, 9.87, 19.65 }, plotted[1].Select(d => Math.Round(d, 2)));
                // The third list holds nothing for this sample.
                Assert.Empty(plotted[2]);
            }
        }

        [Fact]
        public void PowerTableSetsAmplitudesLinearlyOrAlongACubicSpline()
        {
            using (MainForm main = Helpers.MainWith(FileWithFrequencies(2, 40, 50, 75, 100, 160)))
            using (ImageEditForm editor = Helpers.Editor(main, freqPref: 2, amplPref: 2))
            {
                OBVATOImage img = Helpers.FileOf(main, 0).getImage(0);

                foreach (int interp in new[] { 0, 1 })
                {
                    Helpers.Answer<PowerProgramForm>(d =>
                    {
                        DataGridView grid = Helpers.Find<DataGridView>(d, "dataGridPower");
                        // The rows go in out of frequency order and with a blank row; the results
                        // below match the table 50 → 100 %, 100 → 50 %, 150 → 80 %.
                        grid.Rows.Clear();
                        grid.Rows.Add("150", "80");
                        grid.Rows.Add("", "");
                        grid.Rows.Add("50", "100");
                        grid.Rows.Add("100", "50");
                        Helpers.Find<ComboBox>(d, "comboInterp").SelectedIndex = interp;
                    });
                    Helpers.Tool(editor, "aODPowerProgrammingToolStripMenuItem");

                    // 100 % is 1023, 50 % is 511, 80 % is 818. Outside the table the end rows
                    // hold; at 75 MHz the line gives 767 (75 %) and the natural spline
                    // 767 - 50² / 16 * 0.4914 = 690.
                    uint[] ampl = Column(img, 1, p => p.Amplitude);
                    Assert.Equal(1023u, ampl[0]);
                    Assert.InRange(ampl[1], 1022u, 1023u);
                    // The spline dips below the straight line between 50 and 100 MHz, hence the
                    // lower band when interp is 1.
                    Assert.InRange(ampl[2], interp == 0 ? 766u : 689u, interp == 0 ? 767u : 691u);
                    Assert.InRange(ampl[3], 510u, 511u);
                    Assert.Equal(818u, ampl[4]);
                    // The table is applied to both channels alike.
                    Assert.Equal(ampl, Column(img, 0, p => p.Amplitude));
                }
            }
        }
    }
}
