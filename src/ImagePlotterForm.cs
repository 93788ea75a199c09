using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ImageFileGenerator
{
    /// <summary>
    /// Plots one column of the image (sync, frequency, amplitude or phase) over point number, one
    /// coloured line per channel, drawn with GDI+.
    /// </summary>
    public class ImagePlotterForm : Form
    {
        private static readonly Color[] chanColours = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange };

        private List<double>[] plotData = { new List<double>(), new List<double>(), new List<double>(), new List<double>() };
        private int channels = 2;
        private bool yAxisIsInt = true;
        private string title = "";

        private System.ComponentModel.IContainer components = null;

        public ImagePlotterForm()
        {
            InitializeComponent();
            comboDataType.SelectedIndex = 1;
        }

        /// <summary>
        /// Raised when another data type is picked, so the owner refills the plot.
        /// </summary>
        public delegate void ImagePlotterUpdateHandler(object sender, ImageDataUpdateEventArgs e);
        public event ImagePlotterUpdateHandler ImageDataUpdated;

        private void comboDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ImageDataUpdated != null)
            {
                ImageDataUpdateEventArgs args = new ImageDataUpdateEventArgs
                    (ImageDataUpdateEventArgs.eType.UpdatePlot, new ImageDataCellIndex(0, 0, DataType));
                ImageDataUpdated(this, args);
            }

            plotBox.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void plotBox_Resize(object sender, EventArgs e)
        {
            plotBox.Invalidate();
        }

        /// <summary>
        /// The y axis runs from the smallest to the largest value of the channels drawn, the x
        /// axis from point 1 to the longest series.
        /// </summary>
        private void plotBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);

            SizeF size = g.MeasureString(title, this.Font);
            g.DrawString(title, this.Font, Brushes.Black, (plotBox.Width - size.Width) / 2, 6);

            double min = Double.MaxValue;
            double max = Double.MinValue;
            int count = 0;

            for (int ch = 0; ch < channels; ch++)
            {
                foreach (double d in plotData[ch])
                {
                    min = Math.Min(min, d);
                    max = Math.Max(max, d);
                }
                count = Math.Max(count, plotData[ch].Count);
            }

            Rectangle area = new Rectangle(80, 30, plotBox.Width - 100, plotBox.Height - 60);
            g.DrawRectangle(Pens.Black, area);

            if (count == 0)
                return;

            String yFormat = yAxisIsInt ? "0" : "0.00";
            g.DrawString(max.ToString(yFormat), this.Font, Brushes.Black, 4, area.Top - 6);
            g.DrawString(min.ToString(yFormat), this.Font, Brushes.Black, 4, area.Bottom - 6);
            g.DrawString("1", this.Font, Brushes.Black, area.Left, area.Bottom + 4);
            size = g.MeasureString(count.ToString(), this.Font);
            g.DrawString(count.ToString(), this.Font, Brushes.Black, area.Right - size.Width, area.Bottom + 4);
            size = g.MeasureString("Point", this.Font);
            g.DrawString("Point", this.Font, Brushes.Black, area.Left + (area.Width - size.Width) / 2, area.Bottom + 4);

            double span = (max > min) ? (max - min) : 1.0;
            float step = (count > 1) ? (float)area.Width / (count - 1) : 0;

            for (int ch = 0; ch < channels; ch++)
            {
                List<double> series = plotData[ch];
                PointF[] points = new PointF[series.Count];

                for (int i = 0; i < series.Count; i++)
                {
                    points[i] = new PointF(area.Left + i * step, (float)(area.Bottom - (series[i] - min) / span * area.Height));
                }

                using (Pen pen = new Pen(chanColours[ch], 2))
                {
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    else if (points.Length == 1)
                        g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                }

                using (Brush brush = new SolidBrush(chanColours[ch]))
                {
                    g.DrawString("Channel " + ch.ToString(), this.Font, brush, area.Right - 70, area.Top + 4 + ch * 15);
                }
            }
        }

        /// <summary>
        /// 0 sync, 1 frequency, 2 amplitude, 3 phase.
        /// </summary>
        public int DataType
        {
            get { return comboDataType.SelectedIndex; }
        }

        /// <summary>
        /// Write-only. How many channels are drawn.
        /// </summary>
        public int ChanCount
        {
            set
            {
                channels = value;
                plotBox.Invalidate();
            }
        }

        public void clearPlotData()
        {
            foreach (List<double> series in plotData)
                series.Clear();
        }

        public void addPlotPoint(int channel, double d)
        {
            plotData[channel].Add(d);
        }

        /// <summary>
        /// Write-only. Whole-number axis labels, or two decimals.
        /// </summary>
        public bool YAxisIsInt
        {
            set { yAxisIsInt = value; }
        }

        public String setTitle
        {
            set
            {
                title = value;
                plotBox.Invalidate();
            }
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.comboDataType = new System.Windows.Forms.ComboBox();
            this.plotBox = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.plotBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Type";
            // 
            // comboDataType
            // 
            this.comboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataType.FormattingEnabled = true;
            this.comboDataType.Items.AddRange(new object[] {
            "Sync Data",
            "Frequency",
            "Amplitude",
            "Phase"});
            this.comboDataType.Location = new System.Drawing.Point(80, 12);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Size = new System.Drawing.Size(180, 21);
            this.comboDataType.TabIndex = 1;
            this.comboDataType.SelectedIndexChanged += new System.EventHandler(this.comboDataType_SelectedIndexChanged);
            // 
            // plotBox
            // 
            this.plotBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plotBox.BackColor = System.Drawing.Color.White;
            this.plotBox.Location = new System.Drawing.Point(12, 42);
            this.plotBox.Name = "plotBox";
            this.plotBox.Size = new System.Drawing.Size(676, 400);
            this.plotBox.TabIndex = 2;
            this.plotBox.TabStop = false;
            this.plotBox.Paint += new System.Windows.Forms.PaintEventHandler(this.plotBox_Paint);
            this.plotBox.Resize += new System.EventHandler(this.plotBox_Resize);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(613, 451);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ImagePlotterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 486);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.plotBox);
            this.Controls.Add(this.comboDataType);
            this.Controls.Add(this.label1);
            this.Name = "ImagePlotterForm";
            this.Text = "Image Plotter";
            ((System.ComponentModel.ISupportInitialize)(this.plotBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboDataType;
        private System.Windows.Forms.PictureBox plotBox;
        private System.Windows.Forms.Button btnClose;
    }
}
