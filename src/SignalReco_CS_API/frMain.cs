/*
 * Reads a waveform of integers from a text file (one value per line), plots it, and lets the user
 * drag a gate window across it. The samples inside the gate are scaled to 0–255 to form a feature
 * vector, which is either learned into the NMEngine neuron store under a chosen category or
 * classified against it. The handlers share state through gateRect, Waveform, Minima/Maxima,
 * localNormalize and ncount. GetVector reads the gate width and the data, UpdateVectorData
 * classifies the gate at one position, and UpdateWaveformData reclassifies every position and
 * colors each plotted point. Form1_Load must run first, because it initializes the engine and
 * allocates the shared vector buffer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using NMAPI;
using System.IO;

namespace WaveformReco
{
    public partial class frMain : Form
    {
        /// <summary>
        /// FileLength is the number of lines read. Minima and Maxima are the extremes of the whole
        /// file and drive scaling when local normalization is off.
        /// </summary>
        int FileLength;
        int[] Waveform;
        int Minima;
        int Maxima;

        /// <summary>
        /// One buffer is reused for display, classification and learning, so each GetVector call
        /// overwrites the previous vector; vectLength always ends up equal to the gate width.
        /// </summary>
        int[] vector;
        int vectLength;

        /// <summary>
        /// While ncount is zero no BestMatch call is made, so every point and the vector chart stay
        /// category 0. Dist, Cat and Nid receive BestMatch outputs and are overwritten on each
        /// call.
        /// </summary>
        int ncount;
        int Dist;
        int Cat;
        int Nid;

        /// <summary>
        /// The array index is the category number, so a classified Cat (after masking) must stay
        /// within 0–2.
        /// </summary>
        public Color[] catColors = { Color.Gray, Color.OrangeRed, Color.GreenYellow };
        public string[] catNames = { "Unknown", "Wave A", "Wave B" };

        /// <summary>
        /// gateRect.X is used both as a pixel position for drawing and as a sample index for
        /// GetVector.
        /// </summary>
        Rectangle gateRect;
        bool localNormalize;

        /// <summary>
        /// Distance in samples from the gate start to the extra category-0 sample taken in Learn; 0
        /// disables that sample.
        /// </summary>
        int BkgndOffset;
        int sliderPosition;

        string userDirectory;

        public frMain()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Initialize the neural network - Here it is the simulated version of PLATFORM.Simu1K
            NMEngine.Initialize(NMEngine.PLATFORM.Simu1K);
            // Feature vector length is limited to 1K, i.e. gate length
            vector = new int[NMEngine.maxveclength];

            rdoTMConservative.Checked = true;
            gateUpDown.Value = 64;
            chkNormalize.Checked = localNormalize;

            // Creates the Datasets and Projects folders under the user's Documents\Signal Studio
            // if they are missing; the load dialog opens in Datasets.
            userDirectory = Path.Combine(Environment.ExpandEnvironmentVariables("%userprofile%"), "Documents") + "\\Signal Studio";
            if (!Directory.Exists(userDirectory + "\\Datasets")) Directory.CreateDirectory(userDirectory + "\\Datasets");
            if (!Directory.Exists(userDirectory + "\\Projects")) Directory.CreateDirectory(userDirectory + "\\Projects");

            btLearnCat0.BackColor = catColors[0];
            btLearnCat0.Text = catNames[0];

            btLearnCat1.BackColor = catColors[1];
            btLearnCat1.Text = catNames[1];

            btLearnCat2.BackColor = catColors[2];
            btLearnCat2.Text = catNames[2];

            //Initialize Graphs------------------------------------------------
            chartVector.ChartAreas[0].Name = "Feature Vector";
            chartVector.ChartAreas[0].AxisY.Maximum = double.NaN;
            chartVector.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            chartVector.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 8f);
            chartVector.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 8f);
            chartVector.Series[0].Name = "Feature";
            chartVector.Series[0].ChartType = SeriesChartType.Line;
            chartVector.ChartAreas[0].AxisX.Minimum = 0;
            chartVector.ChartAreas[0].AxisY.Minimum = 0;
            chartVector.ChartAreas[0].AxisX.Maximum = double.NaN;
            chartVector.ChartAreas[0].AxisY.Maximum = 255;

            chartWaveform.ChartAreas[0].Name = "Input waveform";
            chartWaveform.ChartAreas[0].AxisY.Maximum = double.NaN;
            chartWaveform.ChartAreas[0].BorderDashStyle = ChartDashStyle.Solid;
            chartWaveform.Titles.Add(chartVector.ChartAreas[0].Name);
            chartWaveform.Titles[0].Alignment = ContentAlignment.TopCenter;
            chartWaveform.Series[0].Name = "Raw Input Data";
            chartWaveform.Series[0].ChartType = SeriesChartType.Line;
            chartWaveform.ChartAreas[0].CursorX.AutoScroll = true;
            chartWaveform.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            // The first view shows as many samples as the chart is wide in pixels, which keeps
            // sample positions close to the pixel-based gate rectangle.
            chartWaveform.ChartAreas[0].AxisX.ScaleView.Zoom(0, chartWaveform.Size.Width);
            chartWaveform.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
            chartWaveform.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = chartWaveform.Size.Width;
            chartWaveform.ChartAreas[0].CursorX.IsUserSelectionEnabled = false;
        }

        private void btLoadData_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = userDirectory + "\\Datasets";
            openFileDialog1.Filter = "Data (*.dat)|*.dat";
            openFileDialog1.CheckFileExists = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Every line must parse as an integer, because Convert.ToInt32 throws on a
                // non-numeric line.
                string[] W = File.ReadAllLines(openFileDialog1.FileName);
                FileLength = W.Length;
                Waveform = new int[W.Length];
                Minima = int.MaxValue;
                Maxima = int.MinValue;
                for (int i = 0; i < W.Length; i++)
                {
                    int v = Convert.ToInt32(W[i]);
                    Waveform[i] = v;
                    if (v > Maxima) Maxima = v;
                    if (v < Minima) Minima = v;
                }
                statusBar.Text = "FileLength =" + FileLength + ", Amplitude range =[ " + Minima + "," + Maxima + "]";
                // The first gate position is capped at 230 and kept inside the data. For a gate of
                // 64: 1000 samples give 230, 100 give 36, and 50 give max(0, −14) = 0.
                int stamp = Math.Max(0, Math.Min(230, FileLength - (int)gateUpDown.Value));
                gateRect = new Rectangle(stamp, 0, (int)gateUpDown.Value, chartWaveform.Height - 20);

                chartWaveform.ChartAreas[0].AxisX.Maximum = FileLength;

                UpdateWaveformData();
                UpdateVectorData(stamp);
            }
        }

        private void UpdateWaveformData()
        {
            // A file shorter than the gate cannot supply a full vector, so nothing is redrawn.
            if (FileLength < gateRect.Width) return;

            Series S = chartWaveform.Series[0];
            S.Points.Clear();
            for (int i = 0; i < FileLength; i++)
            {                
                // Only positions with a full gate after them are plotted. Each point is drawn at
                // the gate centre but colored by the gate that starts at i; with a width of 64, i
                // = 0 plots sample 32.
                if (i < FileLength - gateRect.Width)
                {
                    S.Points.AddXY(i + gateRect.Width / 2, Waveform[i + gateRect.Width / 2]);
                    Cat = 0;
                    if (ncount != 0)
                    {
                        vectLength = GetVector(i, localNormalize, vector);
                        NMEngine.BestMatch(vector, vectLength, ref Dist, ref Cat, ref Nid);
                        // 0xFFFF is treated as "no match" and shown as category 0.
                        if (Cat == 0xFFFF) Cat = 0;
                    }
                    // AND with 0x7FFF to 'erase' the  Influence bit set (normally only on learned samples with a value of 0x8000)
                    S.Points[S.Points.Count - 1].Color = catColors[Cat & 0x7FFF];
                }
            }
        }

        private void UpdateVectorData(int stamp)
        {
            if (Waveform == null || FileLength < gateRect.Width)
                return;

            txStamp.Text = Convert.ToString(stamp);
            vectLength = GetVector(stamp, localNormalize, vector);
            chartVector.Series[0].Points.Clear();
            for (int i = 0; i < vectLength; i++)
                chartVector.Series[0].Points.AddXY(i, vector[i]);

            Cat = 0;
            if (ncount != 0)
            {
                NMEngine.BestMatch(vector, vectLength, ref Dist, ref Cat, ref Nid);
            }
            if (Cat == 0xFFFF) Cat = 0;
            // AND with 0x7FFF to 'erase' the  Influence bit set (normally only on learned samples with a value of 0x8000)
            chartVector.Series[0].Color = catColors[Cat & 0x7FFF];
        }

        private void gateUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value back in the cancel branch fires this handler again; the equality check
            // stops that re-entry.
            if (gateUpDown.Value == gateRect.Width)
                return;

            if (ncount != 0)
            {
                if (MessageBox.Show("Existing knowledge will be cleared", "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    NMEngine.ClearNeurons();
                    ncount = NMEngine.CommittedNeurons();
                    txtNeurons.Text = ncount.ToString();
                    UpdateWaveformData();
                }
                else
                {
                    gateUpDown.Value = gateRect.Width;
                    return;
                }
            }
            gateRect.Width = (int)gateUpDown.Value;
            // Shifts the gate left when the new width would run past the end of the data.
            if (FileLength > 0 && gateRect.Left + gateRect.Width > FileLength)
                gateRect.X = Math.Max(0, FileLength - gateRect.Width);
            // BkgndOffset is recomputed because the Moderate and Conservative offsets depend on
            // the gate width.
            SetBackgroundDistance(rdoTMLiberal.Checked ? rdoTMLiberal : rdoTMModerate.Checked ? rdoTMModerate : rdoTMConservative, e);

            chartWaveform.Invalidate();
            UpdateVectorData(gateRect.Left);
        }

        private void chkNormalize_CheckedChanged(object sender, EventArgs e)
        {
            // Guards against re-entry when the cancel branch restores the checkbox.
            if (chkNormalize.Checked == localNormalize) return;

            if (ncount != 0)
            {
                if (MessageBox.Show("Existing knowledge will be cleared", "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    NMEngine.ClearNeurons();
                    ncount = NMEngine.CommittedNeurons();
                    txtNeurons.Text = ncount.ToString();
                    UpdateWaveformData();
                }
                else
                {
                    chkNormalize.Checked = localNormalize;
                    return;
                }

            }
            localNormalize = chkNormalize.Checked;
            UpdateVectorData(gateRect.Left);
        }

        /// <summary>
        /// Fills the first gateRect.Width entries from Stamp onward; the caller must make sure
        /// Stamp + width ≤ FileLength. With global scaling, Minima −100, Maxima 100 and a sample of
        /// 0 give 100·255/200 = 127. A range of at least 1 avoids division by zero on flat data,
        /// and the byte cast keeps the low 8 bits.
        /// </summary>
        private int GetVector(int Stamp, bool NormalizeLocally, int[] vector)
        {
            int minV = Waveform[Stamp];
            int maxV = Waveform[Stamp];
            if (NormalizeLocally)
            {
                for (int i = 0; i < gateRect.Width; i++)
                {
                    if (Waveform[Stamp + i] > maxV) maxV = Waveform[Stamp + i];
                    if (Waveform[Stamp + i] < minV) minV = Waveform[Stamp + i];
                }
            }
            for (int i = 0; i < gateRect.Width; i++)
            {
                if (NormalizeLocally == false)
                {
                    int range = Math.Max(1, Maxima - Minima);
                    vector[i] = (byte)((Waveform[Stamp + i] - Minima) * 255 / range);
                }
                else
                {
                    int range = Math.Max(1, maxV - minV);
                    vector[i] = (byte)((Waveform[Stamp + i] - minV) * 255 / range);
                }

            }
            return gateRect.Width;
        }

        private void chart1_Paint(object sender, PaintEventArgs e)
        {
            // The gate is redrawn on every paint, in chart pixel coordinates.
            e.Graphics.DrawRectangle(new Pen(Color.Yellow, 1), gateRect);
        }

        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The gate jumps to the mouse pixel; sliderPosition starts from the cursor
                // position, or 0 when none is set.
                gateRect.X = e.X;
                if (!chartWaveform.ChartAreas[0].CursorX.Position.Equals(double.NaN))
                {
                    sliderPosition = Convert.ToInt32(chartWaveform.ChartAreas[0].CursorX.Position);
                }
                else
                {
                    sliderPosition = 0;
                }
                Invalidate();
            }
        }

        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                gateRect.X = e.X;
                // Clamped in turn to the data length, to zero, and to the chart width, so that the
                // last rule wins.
                if (FileLength > 0 && gateRect.X + gateRect.Width > FileLength)
                    gateRect.X = FileLength - gateRect.Width;
                if (gateRect.X < 0) gateRect.X = 0;
                if (gateRect.X + gateRect.Width > chartWaveform.Size.Width)
                    gateRect.X = chartWaveform.Size.Width - gateRect.Width;
                if (!chartWaveform.ChartAreas[0].AxisX.ScaleView.Position.Equals(double.NaN))
                {
                    // The slider position is the scroll offset of the view plus the gate pixel
                    // offset.
                    sliderPosition = Convert.ToInt32(chartWaveform.ChartAreas[0].AxisX.ScaleView.Position) + gateRect.X;
                }
                else
                {
                    sliderPosition += gateRect.X;
                }
                chartWaveform.Invalidate();
                UpdateVectorData(gateRect.Left);
            }
        }

        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            if (FileLength > 0)
            {
                // On release the gate X is read back from the chart cursor rather than the mouse,
                // then clamped so the gate fits in the data.
                chartWaveform.ChartAreas[0].CursorX.SetCursorPosition(sliderPosition);
                gateRect.X = Convert.ToInt32(chartWaveform.ChartAreas[0].CursorX.Position);
                if (gateRect.Left + gateRect.Width > FileLength)
                    gateRect.X = Math.Max(0, FileLength - gateRect.Width);
                UpdateVectorData(gateRect.Left);
            }
        }

        private void btHelp_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://youtu.be/1b6sxPFJmAQ?list=PLC2KyugFYyo5gK5YAdltdG5gaGWvxTzs_");
        }

        private void SetBackgroundDistance(object sender, EventArgs e)
        {
            // Selected by the radio text: Moderate uses the full gate width and Conservative half
            // of it. Any other text leaves the offset unchanged.
            switch (((RadioButton)sender).Text)
            {
                case "Liberal":
                    BkgndOffset = 0;
                    break;
                case "Moderate":
                    BkgndOffset = gateRect.Width;
                    break;
                case "Conservative":
                    BkgndOffset = gateRect.Width / 2;
                    break;
            }
        }

        private void Learn(object sender, EventArgs e)
        {
            if (Waveform == null || FileLength < gateRect.Width)
                return;

            // The case strings must match catNames, because Form1_Load sets the button text from
            // that array; an unmatched text keeps the previous Cat.
            switch (((Button)sender).Text)
            {
                case "Unknown":
                    Cat = 0;
                    break;
                case "Wave A":
                    Cat = 1;
                    break;
                case "Wave B":
                    Cat = 2;
                    break;
            }

            // Learn from current feature vector
            vectLength = GetVector(gateRect.Left, localNormalize, vector);
            // The gate at the current position is learned under the category of the clicked
            // button.
            NMEngine.Learn(vector, vectLength, Cat);

            // Create a background training sample, 
            // representative of the noisy part of the signal from current position, if the signal reaches that far
            if (BkgndOffset != 0 && gateRect.Left + BkgndOffset + gateRect.Width <= FileLength)
            {
                // The return value is ignored because it equals the vectLength already set.
                GetVector(gateRect.Left + BkgndOffset, localNormalize, vector);
                NMEngine.Learn(vector, vectLength, 0);
            }

            ncount = NMEngine.CommittedNeurons();
            txtNeurons.Text = ncount.ToString();
            UpdateVectorData(gateRect.Left);
            // Every position is reclassified so the waveform colors reflect the new neurons.
            UpdateWaveformData();
        }

        private void btnForget_Click(object sender, EventArgs e)
        {
            // Clears all neurons; with ncount back to zero, UpdateWaveformData colors everything
            // as category 0.
            NMEngine.ClearNeurons();
            ncount = NMEngine.CommittedNeurons();
            txtNeurons.Text = ncount.ToString();
            UpdateWaveformData();
        }

        private void btnViewNeurons_Click(object sender, EventArgs e)
        {
            // Show a tree view with description of knowledge (list of neurons)
            frmViewNeurons viewer = new frmViewNeurons();
            // The viewer shares this form's name and color arrays, so categories look the same in
            // both windows.
            viewer.catNames = this.catNames;
            viewer.catColors = this.catColors;
            viewer.Show();
        }
    }
}
