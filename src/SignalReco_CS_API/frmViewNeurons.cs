/*
 * Lists the engine's committed neurons, ids 1 to the committed count, under one tree node per
 * category. The caller must fill catNames and catColors before the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NMAPI;

namespace WaveformReco
{
    public partial class frmViewNeurons : Form
    {
        public string[] catNames;
        public Color[] catColors;

        public frmViewNeurons()
        {
            InitializeComponent();
        }

        private void frmViewNeurons_Load(object sender, EventArgs e)
        {
            // One node per category holding neurons, one child per neuron
            int aif = 0;
            int cat = 0;
            for (int nid = 1; nid <= NMEngine.CommittedNeurons(); nid++)
            {
                NMEngine.ReadNeuron(nid, ref aif, ref cat);
                // Bit 15 of cat flags a degenerated neuron, so it is masked off before the low
                // bits index the name and colour arrays.
                string name = catNames[cat & 0x7FFF];
                // The node keyed by the category name is reused when present; the key lookup gives
                // null otherwise.
                TreeNode catNode = tvNeurons.Nodes[name] ?? tvNeurons.Nodes.Add(name, name);
                catNode.BackColor = catColors[cat & 0x7FFF];
                catNode.Nodes.Add("Neuron " + nid + ": influence field " + aif + ((cat & 0x8000) != 0 ? ", degenerated" : ""));
            }
            tvNeurons.ExpandAll();
        }
    }
}
