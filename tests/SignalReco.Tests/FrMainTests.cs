/*
 * Drives frMain through reflection. Get reads its private fields, Call invokes its private
 * handlers, and Mouse raises the chart's protected mouse events, so each test takes the handler
 * paths that input would take. Every test builds a fresh form with userprofile pointed at a temp
 * folder, and Dispose closes every open form afterwards. A modal dialog blocks the thread that
 * opens it, so Answer has to be armed before the call or setter that shows one. Parallel runs are
 * disabled because all tests share the environment variables, the temp folder and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WaveformReco;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SignalReco.Tests
{
    // Drives frMain through its own handlers, as its user would; modal dialogs are answered by a timer
    public class FrMainTests : IDisposable
    {
        // A small sawtooth (0..15) with a flat pulse of 200 at 400..463
        static readonly int[] Signal = Enumerable.Range(0, 1000).Select(i => i >= 400 && i < 464 ? 200 : i % 16).ToArray();

        /// <summary>
        /// userprofile is pointed here, so the Datasets folder checked at start and every signal
        /// file written by a test sit under the temp folder.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), "SignalRecoTests");
        readonly frMain form;

        public FrMainTests()
        {
            // This is set before the form is built, since the start test expects userDirectory's
            // Datasets folder to exist as soon as construction ends.
            Environment.SetEnvironmentVariable("userprofile", home);
            form = new frMain();
            // Show creates the window and raises Load; the handlers that plot charts or open
            // dialogs run against a shown form.
            form.Show();
        }

        public void Dispose()
        {
            // ToList copies the collection first, because closing a form removes it from OpenForms
            // while it is being walked; this also closes a frmViewNeurons window left open by a
            // test.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        T Get<T>(string name)
        {
            // This returns null, so the cast throws, if name is not a private instance field of
            // frMain; value types come back unboxed, as with BkgndOffset read as int.
            return (T)typeof(frMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Call(string handler, object sender = null)
        {
            // Each handler gets the usual sender and EventArgs pair, with sender null unless one
            // is passed.
            typeof(frMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        static IEnumerable<Control> All(Control parent)
        {
            // The walk is depth first, each control coming before its own children, so First
            // returns the earliest match in that order.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Once the next modal dialog is up, types fileName into its File name box and presses button
        static void Answer(string button, string fileName = null)
        {
            // A Windows Forms timer ticks on the UI message loop, which keeps running inside a
            // modal dialog, so the tick reaches the dialog while the handler that opened it is
            // still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The timer polls every 100 ms until a modal form exists; if none ever appears it
                // keeps ticking and can answer a later dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // The timer is disposed before the click so that a second tick cannot press the
                // button again.
                timer.Dispose();
                if (fileName != null)
                    All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                // Mnemonic ampersands are stripped, so "Open" also matches "&Open".
                All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            };
            timer.Start();
        }

        Series Waveform
        {
            get { return Get<Chart>("chartWaveform").Series[0]; }
        }

        Series Vector
        {
            get { return Get<Chart>("chartVector").Series[0]; }
        }

        // The colour of the waveform where a gate starting at stamp was recognised
        Color WaveColor(int stamp)
        {
            // Waveform points sit at the middle of a 64-sample gate, as Points[0] holds
            // Signal[32]; for stamp 400 the colour is read from the point at x 432.
            return Waveform.Points.First(p => p.XValue == stamp + 32).Color;
        }

        void LoadSignal(IEnumerable<int> signal = null)
        {
            string file = Path.Combine(home, "signal.dat");
            // The file holds one integer per line, from the default Signal unless a test passes
            // its own samples.
            File.WriteAllLines(file, (signal ?? Signal).Select(v => v.ToString()));
            // Answer is armed first because the Open dialog blocks btLoadData_Click until a button
            // is pressed.
            Answer("Open", file);
            Call("btLoadData_Click");
        }

        void Mouse(string raise, int x)
        {
            // The y position stays at 50 and the press is always the left button; only x changes.
            typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Chart>("chartWaveform"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, 50, 0) });
        }

        void MoveGate(int x)
        {
            // The press at x 10 starts the drag; the tests then expect the gate start to follow
            // the last x, as txStamp reads 380 after MoveGate(380).
            Mouse("OnMouseDown", 10);
            Mouse("OnMouseMove", x);
            Mouse("OnMouseUp", x);
        }

        void Learn(string button)
        {
            // PerformClick raises the button's Click event, unlike Call, which invokes a handler
            // by its name.
            Get<Button>(button).PerformClick();
        }

        [Fact]
        public void StartNamesAndColoursTheCategoriesAndSetsTheGate()
        {
            Assert.Equal(new[] { "Unknown", "Wave A", "Wave B" }, new[] { "btLearnCat0", "btLearnCat1", "btLearnCat2" }.Select(b => Get<Button>(b).Text));
            Assert.Equal(Color.OrangeRed, Get<Button>("btLearnCat1").BackColor);
            Assert.Equal(64, Get<NumericUpDown>("gateUpDown").Value);
            Assert.True(Get<RadioButton>("rdoTMConservative").Checked);
            Assert.True(Directory.Exists(Get<string>("userDirectory") + "\\Datasets"));
        }

        [Fact]
        public void LoadDataPlotsTheSignalAndPutsTheGateAt230()
        {
            LoadSignal();

            // The status text is compared exactly, spaces included.
            Assert.Equal("FileLength =1000, Amplitude range =[ 0,200]", Get<ToolStripStatusLabel>("statusBar").Text);
            // 1000 samples less one 64-sample gate give 936 plotted points.
            Assert.Equal(1000 - 64, Waveform.Points.Count);
            Assert.Equal(Signal[32], Waveform.Points[0].YValues[0]);
            Assert.Equal("230", Get<TextBox>("txStamp").Text);
            // Each sample is scaled to 0..255 against the file's maximum of 200; a sawtooth value
            // of 15 becomes 15*255/200 = 19 by integer division.
            Assert.Equal(Signal.Skip(230).Take(64).Select(v => v * 255 / 200), Vector.Points.Select(p => (int)p.YValues[0]));

            // Loading again on the same form checks that the range starts at the smallest sample,
            // not at 0.
            LoadSignal(Signal.Select(v => v + 20000));
            Assert.Equal("FileLength =1000, Amplitude range =[ 20000,20200]", Get<ToolStripStatusLabel>("statusBar").Text);
        }

        [Fact]
        public void DraggingTheGateMovesGateStartAndTheVector()
        {
            LoadSignal();
            MoveGate(380);

            Assert.Equal("380", Get<TextBox>("txStamp").Text);
            Assert.Equal(Signal.Skip(380).Take(64).Select(v => v * 255 / 200), Vector.Points.Select(p => (int)p.YValues[0]));
        }

        // On a signal narrower than the chart, a load, click, drag, learn or gate size keeps the gate and its background inside the signal
        [Fact]
        public void TheGateStaysInsideAShortSignal()
        {
            LoadSignal(Signal.Take(250));
            // With 250 samples the gate starts at 186, which is 250 - 64, the last start that
            // keeps all 64 samples inside the signal.
            Assert.Equal("186", Get<TextBox>("txStamp").Text);

            Mouse("OnMouseDown", 650);
            Mouse("OnMouseUp", 650);
            MoveGate(650);
            Assert.Equal("186", Get<TextBox>("txStamp").Text);

            Learn("btLearnCat1");
            Assert.Equal("1", Get<TextBox>("txtNeurons").Text);

            NumericUpDown gate = Get<NumericUpDown>("gateUpDown");
            // Changing the gate size after learning asks first, so OK is armed; after going to 256
            // and back to 128 on 250 samples, the start is expected at 0.
            Answer("OK");
            gate.Value = 256;
            gate.Value = 128;
            Assert.Equal("0", Get<TextBox>("txStamp").Text);
        }

        [Fact]
        public void LearningWaveAColoursWhatMatchesIt()
        {
            Learn("btLearnCat1"); // no signal yet: nothing to learn
            LoadSignal();
            MoveGate(400);
            Learn("btLearnCat1");

            Assert.Equal("1", Get<TextBox>("txtNeurons").Text);
            Assert.Equal(Color.OrangeRed, Vector.Color);
            Assert.Equal(Color.OrangeRed, WaveColor(400));
            Assert.Equal(Color.Gray, WaveColor(100));
        }

        // Liberal learns no counter-example, Moderate one a gate away, Conservative one half a gate away
        [Theory]
        [InlineData("rdoTMLiberal", true, true)]
        [InlineData("rdoTMModerate", true, false)]
        [InlineData("rdoTMConservative", false, false)]
        public void TrainingModeBoundsWhatALearnedWaveCovers(string mode, bool coversNearby, bool coversBackground)
        {
            LoadSignal();
            Get<RadioButton>(mode).PerformClick();
            MoveGate(400);
            Learn("btLearnCat1");

            // A gate at 440 starts 40 samples after the learned one and covers the pulse's last 24
            // samples, then sawtooth; a gate at 100 covers sawtooth only.
            Assert.Equal(coversNearby, WaveColor(440) == Color.OrangeRed);
            Assert.Equal(coversBackground, WaveColor(100) == Color.OrangeRed);
        }

        [Fact]
        public void ForgetClearsTheNetworkAndItsColours()
        {
            LoadSignal();
            MoveGate(400);
            Learn("btLearnCat1");
            Call("btnForget_Click");

            Assert.Equal("0", Get<TextBox>("txtNeurons").Text);
            Assert.All(Waveform.Points, p => Assert.Equal(Color.Gray, p.Color));
        }

        [Fact]
        public void GateSizeAsksBeforeClearingKnowledge()
        {
            LoadSignal();
            MoveGate(400);
            Learn("btLearnCat1");
            NumericUpDown gate = Get<NumericUpDown>("gateUpDown");

            Answer("Cancel");
            gate.Value = 32;
            Assert.Equal(64, gate.Value);
            Assert.Equal("1", Get<TextBox>("txtNeurons").Text);

            Answer("OK");
            gate.Value = 32;
            Assert.Equal("0", Get<TextBox>("txtNeurons").Text);
            Assert.Equal(32, Vector.Points.Count);
            Assert.Equal(16, Get<int>("BkgndOffset")); // Conservative: half the new gate
        }

        [Fact]
        public void NormalizeLocallyScalesTheVectorToTheGate()
        {
            LoadSignal();
            // Without normalizing, the sawtooth peak of 15 scales against 200 to 15*255/200 = 19.
            Assert.Equal(15 * 255 / 200, Vector.Points.Max(p => p.YValues[0]));

            Get<CheckBox>("chkNormalize").Checked = true;
            // Ticking the box rescales at once; the gate at 230 holds only sawtooth, so its own
            // maximum of 15 becomes 255.
            Assert.Equal(Signal.Skip(230).Take(64).Select(v => v * 255 / 15), Vector.Points.Select(p => (int)p.YValues[0]));
        }

        [Fact]
        public void ViewNeuronsListsTheNeuronsByCategory()
        {
            LoadSignal();
            MoveGate(400);
            Learn("btLearnCat1");
            MoveGate(100);
            Learn("btLearnCat2");
            Call("btnViewNeurons_Click");

            TreeView tree = All(Application.OpenForms.OfType<frmViewNeurons>().Single()).OfType<TreeView>().Single();
            // There is one top node per learned category, with one child per neuron, so the
            // children together add up to txtNeurons.
            Assert.Equal(new[] { "Wave A", "Wave B" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(Get<TextBox>("txtNeurons").Text, tree.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count).ToString());
        }

        // Mono's Process.Start runs what the link names where PATH holds it: a recorder stands there for the browser
        [Fact]
        public void ViewTutorialHandsTheLinkToTheSystem()
        {
            string bin = Path.Combine(home, "bin");
            string opened = Path.Combine(home, "opened");
            File.Delete(opened);
            // The slashes in the link make it a relative path, so these folders are created for
            // the script to sit at that path under bin.
            Directory.CreateDirectory(Path.Combine(bin, "https:", "youtu.be"));
            string browser = Path.Combine(bin, "https:", "youtu.be", "1b6sxPFJmAQ?list=PLC2KyugFYyo5gK5YAdltdG5gaGWvxTzs_");
            File.WriteAllText(browser, "#!/bin/sh\ntouch " + opened + "\n");
            // The script needs the execute bit before the system can run it; the test waits for
            // chmod to finish.
            System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

            Call("btHelp_Click");
            // The handler returns before the started process has run, so the test polls up to 50
            // times at 100 ms, five seconds in all.
            for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(opened));
        }
    }
}
