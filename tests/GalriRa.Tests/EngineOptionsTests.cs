/*
 * These tests cover two things: turning an engine's UCI reply into typed options, and the Engine
 * Options dialog opened from Add/Edit Engine. For the dialog they check editing values in its
 * list, the marking of changed values, Reset, Defaults and Save, and which values end up stored on
 * the engine as customized options. The helpers locate an option's row by its name, open the
 * inline editor on the value column, set the editor and commit it with Enter. Configure queues the
 * Add/Edit handler, which in turn queues the options handler before clicking Configure, so each
 * nested modal is answered while the click before it blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace GalriRa.Tests
{
    public class EngineOptionsTests
    {
        [Fact]
        public void ParseUciOutputReadsEachOptionType()
        {
            // The first line starts with no keyword the assertions rely on. The string option's
            // default ends in a space and is read as empty. The combo's default and one of its
            // vars contain the letters "var" inside "variant" and "Invariant" without being split
            // there.
            UciEngineOptions options = UciEngineOptions.ParseUciOutput(new List<string>
            {
                "Engine 1.0 by somebody",
                "id name Engine 1.0",
                "id author Some Body",
                "option name Clear Hash type button",
                "option name Debug Log File type string default ",
                "option name Contempt type spin default -10 min -100 max 100",
                "option name Own Book type check default True",
                "option name Style type combo default Solid variant var Normal var Solid variant var Invariant",
                "uciok",
            });

            Assert.Equal("Engine 1.0", options.EngineName);
            Assert.Equal("Some Body", options.EngineAuthor);
            Assert.Equal(new[] { UciOptionType.Button, UciOptionType.String, UciOptionType.Spin, UciOptionType.Check, UciOptionType.Combo },
                options.Options.Select(o => o.Type).ToArray());
            Assert.Equal(new[] { "Clear Hash", "Debug Log File", "Contempt", "Own Book", "Style" }, options.Options.Select(o => o.Name));
            Assert.Equal("", ((UciStringOption)options.Options[1]).DefaultValue);
            UciSpinOption spin = (UciSpinOption)options.Options[2];
            Assert.Equal(new[] { -10, -100, 100 }, new[] { spin.DefaultValue, spin.MinValue, spin.MaxValue });
            Assert.True(((UciCheckOption)options.Options[3]).DefaultValue);
            UciComboOption combo = (UciComboOption)options.Options[4];
            Assert.Equal("Solid variant", combo.DefaultValue);
            Assert.Equal(new[] { "Normal", "Solid variant", "Invariant" }, combo.AllVars);
            // Four of the five options count as configurable, and a freshly parsed set has no
            // customized options.
            Assert.Equal(4, options.ConfigurableOptions.Count);
            Assert.Empty(options.CustomizedOptions);
        }

        static int Row(ObjectListView list, string name)
        {
            // Rows are matched by option name, so the tests do not depend on row order. Single
            // throws if the name is missing or appears twice.
            return Enumerable.Range(0, list.Items.Count).Single(i => ((FormEngineOptions.OlvUciOption)list.GetItem(i).RowObject).Name == name);
        }

        static void Edit(ObjectListView list, string name, Action<Control> set)
        {
            // Column 1 holds the values, and the type of editor shown there depends on the option
            // type, as EditAll's casts show.
            Control editor = Ui.ClickCell(list, Row(list, name), 1);
            set(editor);
            Ui.Commit(editor);
        }

        static string Value(ObjectListView list, string name)
        {
            return list.GetItem(Row(list, name)).SubItems[1].Text;
        }

        static void EditAll(ObjectListView list, int hash)
        {
            // Each line uses a different editor: a NumericUpDown for the spin, a CheckBox for the
            // check, SelectedValue for the combo and plain text for the string.
            Edit(list, "Hash", c => ((NumericUpDown)c).Value = hash);
            Edit(list, "Ponder", c => ((CheckBox)c).Checked = true);
            Edit(list, "NullMove Pruning", c => ((ComboBox)c).SelectedValue = "Never");
            Edit(list, "BookFile", c => c.Text = "book.bin");
        }

        /// <summary>Opens Engine Options from the Add/Edit dialog, lets act work in it, then saves the engine.</summary>
        static void Configure(string exe, Action<ObjectListView, Form> act)
        {
            Ui.Next(dialog =>
            {
                // A null exe keeps the path the dialog already holds, which is how the Edit dialog
                // is used here.
                if (exe != null)
                    Ui.Find<TextBox>(dialog, "txtEngineExe").Text = exe;
                // This handler is queued before Configure is clicked, because that click blocks
                // until Engine Options closes. Save on the Add/Edit dialog runs only after that.
                Ui.Next(f => act(Ui.Find<ObjectListView>(f, "olvOptions"), f));
                Ui.Click(dialog, "btnConfigure");
                Ui.Click(dialog, "btnSave");
            });
        }

        [Fact]
        public void EngineOptionsEditsSavesAndResets()
        {
            using (FormMain main = Ui.ShowMain())
            {
                ObjectListView engines = Ui.Engines(main);
                Configure(Ui.Toga, (list, f) =>
                {
                    // The button option gets no row in the list.
                    Assert.DoesNotContain("Clear Hash", list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    EditAll(list, 64);
                    int hash = Row(list, "Hash");
                    Assert.Equal("64", Value(list, "Hash"));
                    // A changed value is drawn in blue, and its option name turns bold.
                    Assert.Equal(Color.Blue, list.GetItem(hash).SubItems[1].ForeColor);
                    Assert.True(list.GetItem(hash).SubItems[0].Font.Bold);
                    Assert.Equal(new[] { "True", "Never", "book.bin" }, new[] { "Ponder", "NullMove Pruning", "BookFile" }.Select(n => Value(list, n)));

                    Ui.Click(f, "btnReset");
                    // Reset undoes all four edits at once and removes the blue marking along with
                    // them.
                    Assert.Equal(new[] { "128", "False", "Always", "performance.bin" }, new[] { "Hash", "Ponder", "NullMove Pruning", "BookFile" }.Select(n => Value(list, n)));
                    Assert.NotEqual(Color.Blue, list.GetItem(hash).SubItems[1].ForeColor);

                    EditAll(list, 256);
                    Ui.Click(f, "btnSave");
                });
                Ui.Click(main, "btnAddEngine");

                UciEngineOptions options = Ui.Rows(engines)[0].Options;
                // Only the four edited options are stored, and the stored order puts BookFile
                // before NullMove Pruning, unlike the order of the edits.
                Assert.Equal(new[] { "Hash=256", "Ponder=True", "BookFile=book.bin", "NullMove Pruning=Never" },
                    options.CustomizedOptions.Select(o => o.Name + "=" + o.ValueString));

                // again from the Edit dialog: the saved values are bold, Defaults brings back the engine's own
                Form shown = null;
                Configure(null, (list, f) =>
                {
                    shown = f;
                    int hash = Row(list, "Hash");
                    Assert.Equal("256", Value(list, "Hash"));
                    // Values that were saved earlier open in bold. Defaults then sets Hash back to
                    // the engine's 128, and that pending change shows in blue.
                    Assert.True(list.GetItem(hash).SubItems[0].Font.Bold);
                    Ui.Click(f, "btnDefaults");
                    Assert.Equal("128", Value(list, "Hash"));
                    Assert.Equal(Color.Blue, list.GetItem(hash).SubItems[1].ForeColor);
                    Ui.Click(f, "btnSave");
                });
                // Column 3 opens the Edit dialog that Configure's handler is waiting for. Once it
                // saves, the engine holds no customized options.
                Ui.ClickCell(engines, 0, 3);
                Assert.Empty(options.CustomizedOptions);
                // The Engine Options form is disposed once it has closed.
                Assert.True(shown.IsDisposed);
            }
        }
    }
}
