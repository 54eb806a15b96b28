namespace WaveformReco
{
    partial class frMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frMain));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.btnForget = new System.Windows.Forms.Button();
            this.txtNeurons = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btLearnCat0 = new System.Windows.Forms.Button();
            this.btLearnCat1 = new System.Windows.Forms.Button();
            this.btLearnCat2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoTMConservative = new System.Windows.Forms.RadioButton();
            this.rdoTMModerate = new System.Windows.Forms.RadioButton();
            this.rdoTMLiberal = new System.Windows.Forms.RadioButton();
            this.btnViewNeurons = new System.Windows.Forms.Button();
            this.chartWaveform = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartVector = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.gateUpDown = new System.Windows.Forms.NumericUpDown();
            this.chkNormalize = new System.Windows.Forms.CheckBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusBar = new System.Windows.Forms.ToolStripStatusLabel();
            this.btLoadData = new System.Windows.Forms.Button();
            this.btHelp = new System.Windows.Forms.Button();
            this.labelStamp = new System.Windows.Forms.Label();
            this.txStamp = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartWaveform)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gateUpDown)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(370, 231);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Gate Size";
            // 
            // btnForget
            // 
            this.btnForget.Location = new System.Drawing.Point(10, 270);
            this.btnForget.Name = "btnForget";
            this.btnForget.Size = new System.Drawing.Size(69, 36);
            this.btnForget.TabIndex = 8;
            this.btnForget.Text = "Forget";
            this.btnForget.UseVisualStyleBackColor = true;
            this.btnForget.Click += new System.EventHandler(this.btnForget_Click);
            // 
            // txtNeurons
            // 
            this.txtNeurons.Location = new System.Drawing.Point(629, 335);
            this.txtNeurons.Name = "txtNeurons";
            this.txtNeurons.Size = new System.Drawing.Size(34, 20);
            this.txtNeurons.TabIndex = 10;
            this.txtNeurons.Text = "128";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(578, 339);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Neurons";
            // 
            // btLearnCat0
            // 
            this.btLearnCat0.Location = new System.Drawing.Point(232, 270);
            this.btLearnCat0.Name = "btLearnCat0";
            this.btLearnCat0.Size = new System.Drawing.Size(125, 36);
            this.btLearnCat0.TabIndex = 11;
            this.btLearnCat0.Text = "Unknown";
            this.btLearnCat0.UseVisualStyleBackColor = true;
            this.btLearnCat0.Click += new System.EventHandler(this.Learn);
            // 
            // btLearnCat1
            // 
            this.btLearnCat1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btLearnCat1.Location = new System.Drawing.Point(232, 318);
            this.btLearnCat1.Name = "btLearnCat1";
            this.btLearnCat1.Size = new System.Drawing.Size(125, 36);
            this.btLearnCat1.TabIndex = 12;
            this.btLearnCat1.Text = "Wave A";
            this.btLearnCat1.UseVisualStyleBackColor = false;
            this.btLearnCat1.Click += new System.EventHandler(this.Learn);
            // 
            // btLearnCat2
            // 
            this.btLearnCat2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btLearnCat2.Location = new System.Drawing.Point(232, 366);
            this.btLearnCat2.Name = "btLearnCat2";
            this.btLearnCat2.Size = new System.Drawing.Size(125, 36);
            this.btLearnCat2.TabIndex = 13;
            this.btLearnCat2.Text = "Wave B";
            this.btLearnCat2.UseVisualStyleBackColor = false;
            this.btLearnCat2.Click += new System.EventHandler(this.Learn);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoTMConservative);
            this.groupBox1.Controls.Add(this.rdoTMModerate);
            this.groupBox1.Controls.Add(this.rdoTMLiberal);
            this.groupBox1.Location = new System.Drawing.Point(93, 270);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(123, 93);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Training mode";
            // 
            // rdoTMConservative
            // 
            this.rdoTMConservative.AutoSize = true;
            this.rdoTMConservative.Location = new System.Drawing.Point(13, 67);
            this.rdoTMConservative.Name = "rdoTMConservative";
            this.rdoTMConservative.Size = new System.Drawing.Size(87, 17);
            this.rdoTMConservative.TabIndex = 15;
            this.rdoTMConservative.Text = "Conservative";
            this.rdoTMConservative.UseVisualStyleBackColor = true;
            this.rdoTMConservative.Click += new System.EventHandler(this.SetBackgroundDistance);
            // 
            // rdoTMModerate
            // 
            this.rdoTMModerate.AutoSize = true;
            this.rdoTMModerate.Location = new System.Drawing.Point(13, 43);
            this.rdoTMModerate.Name = "rdoTMModerate";
            this.rdoTMModerate.Size = new System.Drawing.Size(70, 17);
            this.rdoTMModerate.TabIndex = 15;
            this.rdoTMModerate.Text = "Moderate";
            this.rdoTMModerate.UseVisualStyleBackColor = true;
            this.rdoTMModerate.Click += new System.EventHandler(this.SetBackgroundDistance);
            // 
            // rdoTMLiberal
            // 
            this.rdoTMLiberal.AutoSize = true;
            this.rdoTMLiberal.Location = new System.Drawing.Point(13, 19);
            this.rdoTMLiberal.Name = "rdoTMLiberal";
            this.rdoTMLiberal.Size = new System.Drawing.Size(56, 17);
            this.rdoTMLiberal.TabIndex = 15;
            this.rdoTMLiberal.Text = "Liberal";
            this.rdoTMLiberal.UseVisualStyleBackColor = true;
            this.rdoTMLiberal.Click += new System.EventHandler(this.SetBackgroundDistance);
            // 
            // btnViewNeurons
            // 
            this.btnViewNeurons.Location = new System.Drawing.Point(581, 283);
            this.btnViewNeurons.Name = "btnViewNeurons";
            this.btnViewNeurons.Size = new System.Drawing.Size(82, 36);
            this.btnViewNeurons.TabIndex = 15;
            this.btnViewNeurons.Text = "View Neurons";
            this.btnViewNeurons.UseVisualStyleBackColor = true;
            this.btnViewNeurons.Click += new System.EventHandler(this.btnViewNeurons_Click);
            // 
            // chartWaveform
            // 
            chartArea1.AxisX.Interval = 1D;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Number;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.LabelStyle.ForeColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.Minimum = 0D;
            chartArea1.AxisX.ScaleView.Zoomable = false;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.White;
            chartArea1.AxisX.ScrollBar.ButtonStyle = System.Windows.Forms.DataVisualization.Charting.ScrollBarButtonStyles.SmallScroll;
            chartArea1.AxisX.ScrollBar.IsPositionedInside = false;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.ScrollBar.Size = 20D;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Interval = 1D;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.BackColor = System.Drawing.Color.Black;
            chartArea1.BorderColor = System.Drawing.Color.White;
            chartArea1.CursorX.Interval = 0D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 100F;
            chartArea1.Position.Width = 100F;
            this.chartWaveform.ChartAreas.Add(chartArea1);
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.chartWaveform.Legends.Add(legend1);
            this.chartWaveform.Location = new System.Drawing.Point(10, 65);
            this.chartWaveform.Margin = new System.Windows.Forms.Padding(0);
            this.chartWaveform.Name = "chartWaveform";
            series1.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Scaled;
            series1.BorderColor = System.Drawing.Color.Black;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.EmptyPointStyle.IsVisibleInLegend = false;
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Legend = "Legend1";
            series1.Name = "Wave";
            series1.SmartLabelStyle.Enabled = false;
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Int32;
            this.chartWaveform.Series.Add(series1);
            this.chartWaveform.Size = new System.Drawing.Size(697, 128);
            this.chartWaveform.TabIndex = 16;
            this.chartWaveform.Text = "chart1";
            this.chartWaveform.Paint += new System.Windows.Forms.PaintEventHandler(this.chart1_Paint);
            this.chartWaveform.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chartWaveform.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chartWaveform.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            // 
            // chartVector
            // 
            this.chartVector.BackColor = System.Drawing.Color.Transparent;
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Enabled = false;
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.BackColor = System.Drawing.Color.Black;
            chartArea2.Name = "ChartArea1";
            this.chartVector.ChartAreas.Add(chartArea2);
            this.chartVector.Location = new System.Drawing.Point(363, 276);
            this.chartVector.Name = "chartVector";
            series2.BackImageWrapMode = System.Windows.Forms.DataVisualization.Charting.ChartImageWrapMode.Unscaled;
            series2.BorderColor = System.Drawing.Color.Black;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.IsVisibleInLegend = false;
            series2.Name = "Wave";
            this.chartVector.Series.Add(series2);
            this.chartVector.Size = new System.Drawing.Size(209, 128);
            this.chartVector.TabIndex = 17;
            this.chartVector.Text = "chart2";
            // 
            // gateUpDown
            // 
            this.gateUpDown.Location = new System.Drawing.Point(428, 229);
            this.gateUpDown.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.gateUpDown.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.gateUpDown.Name = "gateUpDown";
            this.gateUpDown.Size = new System.Drawing.Size(57, 20);
            this.gateUpDown.TabIndex = 18;
            this.gateUpDown.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.gateUpDown.ValueChanged += new System.EventHandler(this.gateUpDown_ValueChanged);
            // 
            // chkNormalize
            // 
            this.chkNormalize.AutoSize = true;
            this.chkNormalize.Location = new System.Drawing.Point(490, 230);
            this.chkNormalize.Name = "chkNormalize";
            this.chkNormalize.Size = new System.Drawing.Size(104, 17);
            this.chkNormalize.TabIndex = 19;
            this.chkNormalize.Text = "Normalize locally";
            this.chkNormalize.UseVisualStyleBackColor = true;
            this.chkNormalize.CheckedChanged += new System.EventHandler(this.chkNormalize_CheckedChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 417);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(716, 22);
            this.statusStrip.TabIndex = 20;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusBar
            // 
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(39, 17);
            this.statusBar.Text = "Status";
            // 
            // btLoadData
            // 
            this.btLoadData.Location = new System.Drawing.Point(10, 17);
            this.btLoadData.Name = "btLoadData";
            this.btLoadData.Size = new System.Drawing.Size(69, 36);
            this.btLoadData.TabIndex = 21;
            this.btLoadData.Text = "Load Data";
            this.btLoadData.UseVisualStyleBackColor = true;
            this.btLoadData.Click += new System.EventHandler(this.btLoadData_Click);
            // 
            // btHelp
            // 
            this.btHelp.Location = new System.Drawing.Point(606, 23);
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(89, 30);
            this.btHelp.TabIndex = 22;
            this.btHelp.Text = "View Tutorial";
            this.btHelp.UseVisualStyleBackColor = true;
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // labelStamp
            // 
            this.labelStamp.AutoSize = true;
            this.labelStamp.Location = new System.Drawing.Point(370, 255);
            this.labelStamp.Name = "labelStamp";
            this.labelStamp.Size = new System.Drawing.Size(55, 13);
            this.labelStamp.TabIndex = 23;
            this.labelStamp.Text = "Gate Start";
            // 
            // txStamp
            // 
            this.txStamp.Location = new System.Drawing.Point(429, 251);
            this.txStamp.Name = "txStamp";
            this.txStamp.Size = new System.Drawing.Size(55, 20);
            this.txStamp.TabIndex = 24;
            // 
            // frMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 439);
            this.Controls.Add(this.txStamp);
            this.Controls.Add(this.labelStamp);
            this.Controls.Add(this.btHelp);
            this.Controls.Add(this.btLoadData);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.chkNormalize);
            this.Controls.Add(this.gateUpDown);
            this.Controls.Add(this.chartVector);
            this.Controls.Add(this.chartWaveform);
            this.Controls.Add(this.btnViewNeurons);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btLearnCat2);
            this.Controls.Add(this.btLearnCat1);
            this.Controls.Add(this.btLearnCat0);
            this.Controls.Add(this.txtNeurons);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnForget);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frMain";
            this.Text = "SignalReco_Demo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartWaveform)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gateUpDown)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnForget;
        private System.Windows.Forms.TextBox txtNeurons;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btLearnCat0;
        private System.Windows.Forms.Button btLearnCat1;
        private System.Windows.Forms.Button btLearnCat2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoTMConservative;
        private System.Windows.Forms.RadioButton rdoTMModerate;
        private System.Windows.Forms.RadioButton rdoTMLiberal;
        private System.Windows.Forms.Button btnViewNeurons;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartWaveform;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVector;
        private System.Windows.Forms.NumericUpDown gateUpDown;
        private System.Windows.Forms.CheckBox chkNormalize;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusBar;
        private System.Windows.Forms.Button btLoadData;
        private System.Windows.Forms.Button btHelp;
        private System.Windows.Forms.Label labelStamp;
        private System.Windows.Forms.TextBox txStamp;
    }
}
