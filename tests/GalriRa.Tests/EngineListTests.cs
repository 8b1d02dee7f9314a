/*
 * These tests drive the main window's engine list through the Ui helpers, as a user would: they
 * open the main form, add engines through the Add/Edit dialog, click list cells and menus, and
 * read back the rows, the From column and whether the Chimera button is enabled. Each dialog
 * handler is queued with Ui.Next before the click that opens the dialog. That click blocks until
 * the modal form closes, and the handler's timer finds the form and answers it in the meantime.
 * Each test disposes its own main form, and the assembly turns off test parallelization, so the
 * tests run one at a time.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace GalriRa.Tests
{
    public class EngineListTests
    {
        [Fact]
        public void StartShowsTheMainWindow()
        {
            using (FormMain main = Ui.ShowMain())
            {
                Assert.Equal("GalriRa GUI 2.00", main.Text);
                Assert.Equal("GalriRa", Ui.Find<TextBox>(main, "txtEngineName").Text);
                Assert.Equal("Move number", Ui.Find<ComboBox>(main, "comboBoxSwitchingMode").Text);
                Assert.False(Ui.Find<CheckBox>(main, "checkBoxShowThreadsOption").Checked);
                Assert.False(Ui.Find<CheckBox>(main, "checkBoxShowHashOption").Checked);
                ObjectListView list = Ui.Engines(main);
                // The two unnamed columns act as buttons: the tests below click column 3 to edit
                // an engine and column 4 to delete one.
                Assert.Equal(new[] { "Engine", "Author", "From", "", "" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Empty(list.Items);
                Assert.False(Ui.Find<Button>(main, "btnCreateChimeraUciEngine").Enabled);
            }
        }

        [Fact]
        public void AddEngineShowsItsRowAndFromValues()
        {
            using (FormMain main = Ui.ShowMain())
            {
                ObjectListView list = Ui.Engines(main);
                // A single engine keeps the Chimera button disabled, and the button becomes
                // enabled only once a second engine is added.
                Ui.AddEngine(main, Ui.Stockfish);
                Assert.False(Ui.Find<Button>(main, "btnCreateChimeraUciEngine").Enabled);

                // the second one by a double click below the rows
                Ui.Next(f =>
                {
                    Assert.Equal("Add Engine", f.Text);
                    // The Save button starts disabled while no path has been entered, and entering
                    // the path is enough to enable Configure.
                    Assert.False(Ui.Find<Button>(f, "btnSave").Enabled);
                    Ui.Find<TextBox>(f, "txtEngineExe").Text = Ui.Toga;
                    Assert.True(Ui.Find<Button>(f, "btnConfigure").Enabled);
                    Ui.Click(f, "btnSave");
                });
                // A click count of 2 at a y five pixels above the bottom of the client area lands
                // below both rows and opens the Add dialog. The handler queued just above then
                // answers that dialog.
                Ui.Call(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 2, 20, list.ClientSize.Height - 5, 0));

                Assert.Equal(new[] { "Stockfish 15.1", "Toga II 3.0" }, Ui.Column(list, 0));
                Assert.Equal("Thomas Gaksch and Fabien Letouzey", Ui.Column(list, 1)[1]);
                // From is shown in move-number mode here, as 0 and 40, while the same two engines
                // hold piece counts of 32 and 16.
                Assert.Equal(new[] { "0", "40" }, Ui.Column(list, 2));
                Assert.Equal(new[] { 32, 16 }, Ui.Rows(list).Select(e => e.FromPieceCount));
                Assert.True(Ui.Find<Button>(main, "btnCreateChimeraUciEngine").Enabled);
            }
        }

        [Fact]
        public void AProgramThatIsNotAnEngineAddsNoRow()
        {
            using (FormMain main = Ui.ShowMain())
            {
                List<string> messages = new List<string>();
                Ui.Next(f =>
                {
                    // /bin/true exits without answering the UCI handshake, so Save shows a message
                    // box and adds no row.
                    Ui.Find<TextBox>(f, "txtEngineExe").Text = "/bin/true";
                    // This is queued inside the dialog handler, before Save, because Save's
                    // message box is modal and blocks the click until it is answered.
                    Ui.Answer(DialogResult.OK, messages);
                    Ui.Click(f, "btnSave");
                });
                Ui.Click(main, "btnAddEngine");

                Assert.Equal(new[] { "This engine does not seem to support UCI protocol" }, messages);
                Assert.Empty(Ui.Engines(main).Items);
            }
        }

        [Fact]
        public void ConfigureColumnEditsTheEngine()
        {
            using (FormMain main = Ui.ShowMain())
            {
                Ui.AddEngine(main, Ui.Toga);
                string title = null, exe = null;
                Ui.Next(f =>
                {
                    title = f.Text;
                    exe = Ui.Find<TextBox>(f, "txtEngineExe").Text;
                    Ui.Click(f, "Cancel");
                });
                // Column 3 opens the Edit dialog instead of an inline editor, so ClickCell finds
                // no editor control and returns null.
                Assert.Null(Ui.ClickCell(Ui.Engines(main), 0, 3));

                Assert.Equal("Edit Engine", title);
                Assert.Equal(Ui.Toga, exe);

                // Save keeps a new engine path: the row shows that engine, at the same From
                ObjectListView list = Ui.Engines(main);
                // FromMove is set directly on the row object, which lets the test check that
                // replacing the engine path keeps it.
                Ui.Rows(list)[0].FromMove = 30;
                Ui.Next(f =>
                {
                    Ui.Find<TextBox>(f, "txtEngineExe").Text = Ui.Stockfish;
                    Ui.Click(f, "btnSave");
                });
                Ui.ClickCell(list, 0, 3);
                Assert.Equal(new[] { "Stockfish 15.1" }, Ui.Column(list, 0));
                Assert.Equal(new[] { "30" }, Ui.Column(list, 2));
                Assert.Equal(Ui.Stockfish, Ui.Rows(list)[0].Exe);
                // The edited row at index 0 remains the selected object after the dialog closes.
                Assert.Same(Ui.Rows(list)[0], list.SelectedObject);
            }
        }

        [Fact]
        public void DeleteRemovesTheRow()
        {
            using (FormMain main = Ui.ShowMain())
            {
                ObjectListView list = Ui.Engines(main);
                Ui.AddEngine(main, Ui.Stockfish);
                Ui.AddEngine(main, Ui.Toga);
                Ui.AddEngine(main, Ui.Stockfish);

                // Column 4 deletes row 1. With From values of 0, 40 and 80 for the three engines,
                // removing the second leaves 0 and 80.
                Ui.ClickCell(list, 1, 4);
                Assert.Equal(new[] { "0", "80" }, Ui.Column(list, 2));

                ContextMenuStrip menu = Ui.RightClick(list, 0);
                // A right click on a row gives a two-item menu, and its second item deletes that
                // row.
                Assert.Equal(new[] { "Edit", "Delet" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                menu.Items[1].PerformClick();
                Assert.Equal(new[] { "80" }, Ui.Column(list, 2));
                // Only one engine is left, so the Chimera button goes back to disabled.
                Assert.False(Ui.Find<Button>(main, "btnCreateChimeraUciEngine").Enabled);

                // A right click below the rows (row -1) gives a menu whose first item adds an
                // engine.
                Assert.Equal("Add Engine", Ui.RightClick(list, -1).Items[0].Text);
            }
        }

        [Fact]
        public void EditingFromResortsTheList()
        {
            using (FormMain main = Ui.ShowMain())
            {
                ObjectListView list = Ui.Engines(main);
                Ui.AddEngine(main, Ui.Stockfish);
                Ui.AddEngine(main, Ui.Toga);

                NumericUpDown editor = (NumericUpDown)Ui.ClickCell(list, 0, 2);
                // In move-number mode the inline editor allows From values from 0 to 1000.
                Assert.Equal(new decimal[] { 0, 1000 }, new[] { editor.Minimum, editor.Maximum });
                editor.Value = 50;
                Ui.Commit(editor);

                // Setting Stockfish's From to 50 places it after Toga's 40, so the list re-sorts.
                // The selection follows the edited row to index 1.
                Assert.Equal(new[] { "Toga II 3.0", "Stockfish 15.1" }, Ui.Column(list, 0));
                Assert.Equal(new[] { "40", "50" }, Ui.Column(list, 2));
                Assert.Same(list.GetItem(1).RowObject, list.SelectedObject);
            }
        }

        [Fact]
        public void SwitchingModeShowsThatValueInItsOrder()
        {
            using (FormMain main = Ui.ShowMain())
            {
                ObjectListView list = Ui.Engines(main);
                Ui.AddEngine(main, Ui.Stockfish);
                Ui.AddEngine(main, Ui.Toga);
                // The piece count is changed while the list is in move-number mode, so the column
                // does not show it until the mode is switched.
                Ui.Rows(list)[0].FromPieceCount = 8;

                Ui.SwitchMode(main, "Piece count");
                // In piece-count mode the rows run from the higher count down: Toga's 16 comes
                // before Stockfish's 8.
                Assert.Equal(new[] { "16", "8" }, Ui.Column(list, 2));
                Assert.Equal("Toga II 3.0", Ui.Column(list, 0)[0]);

                NumericUpDown editor = (NumericUpDown)Ui.ClickCell(list, 1, 2);
                // In piece-count mode the editor's range changes to 1 through 32.
                Assert.Equal(new decimal[] { 1, 32 }, new[] { editor.Minimum, editor.Maximum });
                // Row 1 is Stockfish with 8. Raising it to 32 moves it above Toga's 16.
                editor.Value = 32;
                Ui.Commit(editor);
                Assert.Equal(new[] { "32", "16" }, Ui.Column(list, 2));

                Ui.SwitchMode(main, "Move number");
                // Switching back restores the move-number values and their order, which the
                // piece-count edit left untouched.
                Assert.Equal(new[] { "0", "40" }, Ui.Column(list, 2));
                Assert.Equal("Stockfish 15.1", Ui.Column(list, 0)[0]);
            }
        }
    }
}
