using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalriRa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalriRa.Tests
{
    /// <summary>
    /// Drives GalriRa's windows the way a user does: clicks, typing into dialogs, answers to message boxes.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// These are fixed engine paths on the test machine. Tests assert each engine's reported
        /// name and author.
        /// </summary>
        public const string Stockfish = "/usr/games/stockfish";
        public const string Toga = "/usr/games/toga2";

        public static FormMain ShowMain()
        {
            FormMain main = new FormMain();
            main.Show();
            // Pumps pending messages so the window has loaded and laid out before tests read its
            // controls.
            Application.DoEvents();
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. It throws unless exactly one control has that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static object Call(object target, string method, params object[] args)
        {
            // Reflection reaches the protected OnX handlers, so tests can raise mouse and key
            // events without real input.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Handles the next modal window (dialog or message box) once it is open.</summary>
        public static Timer Next(Action<Form> handle)
        {
            // This snapshot of open windows keeps the handler from taking a window that was
            // already open.
            List<Form> open = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread while a modal loop pumps messages, so it can
            // act inside ShowDialog. It checks every 50 ms.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.Modal && f.Visible && !open.Contains(f));
                if (form == null)
                    return;
                // Disposed before handle runs, so that a nested modal opened by handle cannot make
                // this tick fire again.
                timer.Dispose();
                handle(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next modal window and collects its message.</summary>
        public static Timer Answer(DialogResult result, List<string> messages)
        {
            return Next(f =>
            {
                // Reads a private msgbox_text field when the form type has one, and falls back to
                // the window title otherwise.
                messages.Add(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string ?? f.Text);
                // Setting DialogResult closes the modal window.
                f.DialogResult = result;
            });
        }

        /// <summary>Add UCI Engine: browses to the engine and saves.</summary>
        public static void AddEngine(FormMain main, string exe)
        {
            Next(f =>
            {
                Find<TextBox>(f, "txtEngineExe").Text = exe;
                Click(f, "btnSave");
            });
            Click(main, "btnAddEngine");
        }

        public static ObjectListView Engines(FormMain main)
        {
            return Find<ObjectListView>(main, "olvEngines");
        }

        public static List<UciEngine> Rows(ObjectListView list)
        {
            // Rows come back in displayed order, which follows the current sort rather than
            // insertion order.
            return Enumerable.Range(0, list.Items.Count).Select(i => (UciEngine)list.GetItem(i).RowObject).ToList();
        }

        public static List<string> Column(ObjectListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToList();
        }

        public static Point CellCenter(ObjectListView list, int row, int column)
        {
            Rectangle cell = list.GetItem(row).SubItems[column].Bounds;
            return new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
        }

        /// <summary>A left click on a cell; returns the editor shown over it, if any.</summary>
        public static Control ClickCell(ObjectListView list, int row, int column)
        {
            Point point = CellCenter(list, row, column);
            Call(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            // The in-place editor is added as a child of the list. There is none when the click
            // opens no editor.
            return list.Controls.Cast<Control>().LastOrDefault();
        }

        /// <summary>Enter in the editor.</summary>
        public static void Commit(Control editor)
        {
            Call(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            // Lets the commit, and any re-sort it causes, finish before the test reads the list.
            Application.DoEvents();
        }

        /// <summary>A right click on a row (or below the rows when row is -1); returns the menu shown.</summary>
        public static ContextMenuStrip RightClick(ObjectListView list, int row)
        {
            ContextMenuStrip menu = null;
            EventHandler<CellRightClickEventArgs> handler = (s, e) => menu = e.MenuStrip;
            list.CellRightClick += handler;
            // With row -1 the click lands 5 pixels above the bottom edge, below the few rows the
            // tests add.
            Point point = row < 0 ? new Point(20, list.ClientSize.Height - 5) : CellCenter(list, row, 0);
            Call(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0));
            // Unhooked so that later right clicks do not overwrite this test's menu.
            list.CellRightClick -= handler;
            // Closing the menu keeps it from staying open over later steps.
            menu.Close();
            return menu;
        }

        /// <summary>Picks a switching mode in the combo box, as a user does.</summary>
        public static void SwitchMode(FormMain main, string mode)
        {
            ComboBox combo = Find<ComboBox>(main, "comboBoxSwitchingMode");
            combo.SelectedIndex = combo.FindStringExact(mode);
            // Also raises DropDownClosed, so code tied to the user closing the list runs as it
            // would for a real pick.
            Call(combo, "OnDropDownClosed", EventArgs.Empty);
        }
    }
}
