using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace GalriRa.Tests
{
    public class ChimeraEngineTests
    {
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        static T Field<T>(FormMain main, string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
        }

        static UciOption Option(UciEngine engine, string name)
        {
            return engine.Options.Options.Single(o => o.Name == name);
        }

        [Fact]
        public void CreateWritesTheEngineAndItsConfig()
        {
            string folder = NewFolder();
            using (FormMain main = Ui.ShowMain())
            {
                Ui.AddEngine(main, Ui.Stockfish);
                Ui.AddEngine(main, Ui.Toga);
                UciEngine stockfish = Ui.Rows(Ui.Engines(main))[0];
                stockfish.FromMove = 40;
                Ui.Rows(Ui.Engines(main))[1].FromMove = 0;
                ((UciSpinOption)Option(stockfish, "Hash")).CurrentValue = 64;
                Ui.Find<TextBox>(main, "txtEngineName").Text = " Chimera ";
                Ui.Find<CheckBox>(main, "checkBoxShowThreadsOption").Checked = true;

                List<string> messages = new List<string>();
                Ui.Next(f =>
                {
                    Assert.False(Ui.Find<Button>(f, "btnOK").Enabled);
                    ((FormChimeraUciEngine)f).EnginePath = folder;
                    Ui.Answer(DialogResult.No, messages);
                    Ui.Click(f, "btnOK");
                });
                Ui.Click(main, "btnCreateChimeraUciEngine");

                Assert.Equal(new[] { "GalriRa engine created\r\n\r\nWould you like to open the target folder?" }, messages);
                string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/ChimeraUci.exe");
                Assert.Equal(File.ReadAllBytes(stub), File.ReadAllBytes(Path.Combine(folder, "Chimera.exe")));

                ChimeraUciConfig config = Util.GetObject<ChimeraUciConfig>(File.ReadAllText(Path.Combine(folder, "Chimera.xml")));
                Assert.Equal("Chimera", config.EngineName);
                Assert.Equal(ChimeraSwitchingMode.MoveNumber, config.SwitchingMode);
                Assert.Equal(30, config.SwitchingOverheadSeconds);
                Assert.True(config.ShowThreads);
                Assert.False(config.ShowHash);
                Assert.Equal(new[] { Ui.Toga, Ui.Stockfish }, config.Engines.Select(e => e.Exe));
                Assert.Equal(new int?[] { 0, 40 }, config.Engines.Select(e => e.FromMove));
                Assert.Equal(new int?[] { -1, -1 }, config.Engines.Select(e => e.FromPieceCount));
                Assert.Empty(config.Engines[0].Parameters);
                Assert.Equal(new[] { "Hash=64" }, config.Engines[1].Parameters.Select(p => p.Name + "=" + p.Value));
            }
        }

        [Fact]
        public void CreateChecksTheRules()
        {
            using (FormMain main = Ui.ShowMain())
            {
                Ui.AddEngine(main, Ui.Stockfish);
                Ui.AddEngine(main, Ui.Toga);
                List<UciEngine> engines = Ui.Rows(Ui.Engines(main));
                Func<int, int, string> create = (first, second) =>
                {
                    engines[0].FromMove = engines[0].FromPieceCount = first;
                    engines[1].FromMove = engines[1].FromPieceCount = second;
                    List<string> messages = new List<string>();
                    Ui.Answer(DialogResult.Cancel, messages);
                    Ui.Click(main, "btnCreateChimeraUciEngine");
                    return messages.Single();
                };

                Assert.Equal("One engine should have FromMove = 0", create(40, 80));
                Assert.Equal("At least one engine has an invalid FromMove", create(0, -1));
                Assert.StartsWith("Found two or more engines with FromMove = 0.", create(0, 0));
                Assert.Equal("Create GalriRa Engine", create(0, 40));

                Ui.SwitchMode(main, "Piece count");
                Assert.Equal("One engine should have FromPieceCount = 32", create(16, 8));
                Assert.Equal("At least one engine has an invalid FromPieceCount", create(32, 33));
                Assert.Equal("At least one engine has an invalid FromPieceCount", create(32, 0));
                Assert.StartsWith("Found two or more engines with FromPieceCount = 32.", create(32, 32));
                Assert.Equal("Create GalriRa Engine", create(32, 16));

                Ui.ClickCell(Ui.Engines(main), 1, 4);
                List<string> few = new List<string>();
                Ui.Answer(DialogResult.OK, few);
                Ui.Call(main, "btnCreateChimeraUciEngine_Click", main, EventArgs.Empty);
                Assert.Equal(new[] { "At least two UCI engines are required to create a GalriRa engine" }, few);
            }
        }

        static void Load(FormMain main, string file, DialogResult answer, List<string> messages)
        {
            Ui.Next(dialog =>
            {
                List<Control> controls = new List<Control>();
                Action<Control> collect = null;
                collect = c => { controls.Add(c); foreach (Control child in c.Controls) collect(child); };
                collect(dialog);
                controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.Answer(answer, messages);
                controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
            Field<ToolStripMenuItem>(main, "menuItemLoad").PerformClick();
        }

        [Fact]
        public void LoadRestoresTheConfiguration()
        {
            string folder = NewFolder();
            ChimeraUciConfig config = new ChimeraUciConfig { EngineName = "Loaded", SwitchingMode = ChimeraSwitchingMode.PieceCount, SwitchingOverheadSeconds = 10, ShowHash = true };
            config.Engines.Add(new EngineConfig { Exe = Ui.Toga, FromPieceCount = 12 });
            config.Engines[0].Parameters.Add(new EngineParameter { Name = "NullMove Pruning", Value = "Never" });
            config.Engines[0].Parameters.Add(new EngineParameter { Name = "No Such Option", Value = "1" });
            config.Engines[0].Parameters.Add(new EngineParameter { Name = "Ponder", Value = "True" });
            config.Engines.Add(new EngineConfig { Exe = Ui.Stockfish, FromPieceCount = 32 });
            config.Engines[1].Parameters.Add(new EngineParameter { Name = "Hash", Value = "64" });
            config.Engines[1].Parameters.Add(new EngineParameter { Name = "EvalFile", Value = "x.nnue" });
            File.WriteAllText(Path.Combine(folder, "GalriRa.xml"), Util.GetXML(config, true, true, false));
            File.WriteAllText(Path.Combine(folder, "other.xml"), "<html>not a config</html>");

            using (FormMain main = Ui.ShowMain())
            {
                List<string> messages = new List<string>();
                Load(main, Path.Combine(folder, "other.xml"), DialogResult.OK, messages);
                Assert.StartsWith("Failed to parse config file data", messages.Single());

                Load(main, Path.Combine(folder, "GalriRa.xml"), DialogResult.Yes, messages);
                Assert.StartsWith("While loading:\r\n/usr/games/toga2\r\n\r\nThe option: No Such Option", messages[1]);

                ObjectListView list = Ui.Engines(main);
                Assert.Equal(new[] { "Stockfish 15.1", "Toga II 3.0" }, Ui.Column(list, 0));
                Assert.Equal(new[] { "32", "12" }, Ui.Column(list, 2));
                UciEngine stockfish = Ui.Rows(list)[0], toga = Ui.Rows(list)[1];
                Assert.Equal(new[] { "Hash=64", "EvalFile=x.nnue" }, stockfish.Options.CustomizedOptions.Select(o => o.Name + "=" + o.ValueString));
                Assert.Equal(new[] { "Ponder=True", "NullMove Pruning=Never" }, toga.Options.CustomizedOptions.Select(o => o.Name + "=" + o.ValueString));
                Assert.False(toga.IsNew);
                Assert.Equal("Loaded", Ui.Find<TextBox>(main, "txtEngineName").Text);
                Assert.Equal("Piece count", Ui.Find<ComboBox>(main, "comboBoxSwitchingMode").Text);
                Assert.Equal(10, Field<int>(main, "_chimeraSwitchingOverheadSeconds"));
                Assert.True(Ui.Find<CheckBox>(main, "checkBoxShowHashOption").Checked);
                Assert.False(Ui.Find<CheckBox>(main, "checkBoxShowThreadsOption").Checked);
                Assert.True(Ui.Find<Button>(main, "btnCreateChimeraUciEngine").Enabled);

                // the loaded options are saved ones: another load asks nothing first
                Load(main, Path.Combine(folder, "other.xml"), DialogResult.OK, messages);
                Assert.StartsWith("Failed to parse config file data", messages[2]);
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void ExitAsksOnlyWhenThereIsSomethingToLose()
        {
            List<string> messages = new List<string>();
            FormMain main = Ui.ShowMain();
            Ui.AddEngine(main, Ui.Stockfish);
            UciEngine engine = Ui.Rows(Ui.Engines(main))[0];

            Ui.Answer(DialogResult.No, messages);
            Field<ToolStripMenuItem>(main, "menuItemExit").PerformClick();
            Assert.Equal(new[] { "The current configurations will be lost!\r\nAre you sure you want to continue?" }, messages);
            Assert.False(main.IsDisposed);

            engine.IsNew = false;
            Timer unexpected = Ui.Answer(DialogResult.No, messages);
            main.Close();
            unexpected.Dispose();
            Assert.True(main.IsDisposed);
            Assert.Single(messages);

            // options saved in Engine Options are a change again
            main = Ui.ShowMain();
            Ui.AddEngine(main, Ui.Stockfish);
            Ui.Rows(Ui.Engines(main))[0].IsNew = false;
            Ui.Next(dialog =>
            {
                Ui.Next(f => Ui.Click(f, "btnSave"));
                Ui.Click(dialog, "btnConfigure");
                Ui.Click(dialog, "Cancel");
            });
            Ui.ClickCell(Ui.Engines(main), 0, 3);
            Ui.Answer(DialogResult.Yes, messages);
            main.Close();
            Assert.Equal(2, messages.Count);
            Assert.True(main.IsDisposed);
        }
    }
}
