namespace WaveformReco
{
    partial class frmViewNeurons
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
            this.tvNeurons = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // tvNeurons
            // 
            this.tvNeurons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNeurons.Location = new System.Drawing.Point(0, 0);
            this.tvNeurons.Name = "tvNeurons";
            this.tvNeurons.Size = new System.Drawing.Size(284, 361);
            this.tvNeurons.TabIndex = 0;
            // 
            // frmViewNeurons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.tvNeurons);
            this.Name = "frmViewNeurons";
            this.Text = "Neurons";
            this.Load += new System.EventHandler(this.frmViewNeurons_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvNeurons;
    }
}
