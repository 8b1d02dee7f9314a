/*
 * Builds a list of UCI engines, gives each one a start point by move number or by piece count, and
 * writes out an engine executable plus an XML config that lists when each engine takes over. The
 * list in _uciEngines is shared by every handler and shown through olvEngines, and the handlers
 * keep the two in step by updating both. The mode selected in comboBoxSwitchingMode drives what
 * the From column shows and edits, how rows are sorted, and which checks run before writing. Add,
 * edit, delete and cell edits change the list, then re-sort and refresh the create button. Loading
 * an XML file rebuilds the list. IsNew flags mark unsaved engines and are checked before a load
 * and before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalriRa.UI.Extensions;

namespace GalriRa
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Defaults applied by the constructor. The overhead value has no control on this form; it
        /// changes only when a config is loaded, and it is written back unchanged when an engine is
        /// created.
        /// </summary>
        private static readonly string DEFAULT_CHIMERA_ENGINE_NAME = "GalriRa";
        private static readonly ChimeraSwitchingMode DEFAULT_CHIMERA_SWITCHING_MODE = ChimeraSwitchingMode.MoveNumber;
        private static readonly int DEFAULT_CHIMERA_SWITCHING_OVERHEAD_SECONDS = 30;
        private static readonly bool DEFAULT_CHIMERA_SHOW_THREADS_OPTION = false;
        private static readonly bool DEFAULT_CHIMERA_SHOW_HASH_OPTION = false;

        /// <summary>
        /// Reads and writes the combo's SelectedValue, which holds the enum from Item2 of the bound
        /// tuples because ValueMember is "Item2". The cast needs a bound, selected item, so this is
        /// read only after the constructor has set the data source. The column delegates, sorting,
        /// cell editing and the create step all read the mode through this property.
        /// </summary>
        private ChimeraSwitchingMode _ChimeraSwitchingMode
        {
            get => (ChimeraSwitchingMode)comboBoxSwitchingMode.SelectedValue;
            set => comboBoxSwitchingMode.SelectedValue = value;
        }

        /// <summary>
        /// The working set of engines. The list view shows the same objects, and AddEngine,
        /// EditEngine, DeleteEngine and the load handler update the list and the view together.
        /// </summary>
        private List<UciEngine> _uciEngines = new List<UciEngine>();
        private int _chimeraSwitchingOverheadSeconds = DEFAULT_CHIMERA_SWITCHING_OVERHEAD_SECONDS;
        /// <summary>
        /// Target folder for the created files. It stays empty until the folder dialog returns or a
        /// config is loaded. It is then offered as the starting folder the next time an engine is
        /// created.
        /// </summary>
        private string _chimeraEnginePath = string.Empty;

        public FormMain()
        {
            InitializeComponent();
            
            // With the list still empty, this disables the create button from the start.
            FixUI();

            checkBoxShowThreadsOption.Checked = DEFAULT_CHIMERA_SHOW_THREADS_OPTION;
            checkBoxShowHashOption.Checked = DEFAULT_CHIMERA_SHOW_HASH_OPTION;
            txtEngineName.Text = DEFAULT_CHIMERA_ENGINE_NAME;
            // DisplayMember and ValueMember are set before DataSource, so the first bound item
            // already shows the label text and yields the enum as its value.
            comboBoxSwitchingMode.DisplayMember = "Item1";
            comboBoxSwitchingMode.ValueMember = "Item2";
            comboBoxSwitchingMode.DataSource = new List<Tuple<string, ChimeraSwitchingMode>>
            {
                new Tuple <string, ChimeraSwitchingMode>("Move number", ChimeraSwitchingMode.MoveNumber),
                new Tuple <string, ChimeraSwitchingMode>("Piece count", ChimeraSwitchingMode.PieceCount),
            };
            // Gives the combo its own binding context, so its current item is tracked apart from
            // the form's default context.
            comboBoxSwitchingMode.BindingContext = new BindingContext();
            // Re-sorts only when the drop-down closes. Setting SelectedValue in code does not
            // raise this, so code paths that change the mode, such as the load handler, call
            // SortEngines themselves.
            comboBoxSwitchingMode.DropDownClosed += (s, e) =>
            {
                ChangeSwitchingMode(_ChimeraSwitchingMode);
            };
            comboBoxSwitchingMode.SelectedValue = DEFAULT_CHIMERA_SWITCHING_MODE;
            
            // Gives the five columns display positions 0 to 4 in the order they are created.
            int displayIndexCounter = 0;

            #region Columns

            // AspectName binds the column to the EngineName property of each row object. Adding
            // the column to AllColumns registers it with ObjectListView, and adding it to Columns
            // makes it visible.
            _olvColumnEngineName = new OLVColumn();
            _olvColumnEngineName.AspectName = "EngineName";
            _olvColumnEngineName.DisplayIndex = displayIndexCounter++;
            _olvColumnEngineName.Text = "Engine";
            _olvColumnEngineName.Width = 137;
            olvEngines.AllColumns.Add(_olvColumnEngineName);
            olvEngines.Columns.Add(_olvColumnEngineName);

            _olvColumnEngineAuthor = new OLVColumn();
            _olvColumnEngineAuthor.AspectName = "EngineAuthor";
            _olvColumnEngineAuthor.DisplayIndex = displayIndexCounter++;
            _olvColumnEngineAuthor.Text = "Author";
            _olvColumnEngineAuthor.Width = 145;
            olvEngines.AllColumns.Add(_olvColumnEngineAuthor);
            olvEngines.Columns.Add(_olvColumnEngineAuthor);

            _olvColumnSwitchingFrom = new OLVColumn();
            // The From column has no fixed property. It reads FromMove or FromPieceCount depending
            // on the current mode, so changing the mode changes both the displayed value and the
            // sort key without rebuilding columns.
            _olvColumnSwitchingFrom.AspectGetter = delegate (object rowObject) {
                switch (_ChimeraSwitchingMode)
                {
                    case ChimeraSwitchingMode.MoveNumber: return (rowObject as UciEngine).FromMove;
                    case ChimeraSwitchingMode.PieceCount: return (rowObject as UciEngine).FromPieceCount;
                    default: throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
                }
            };
            // Writes an edited From value back to whichever field the current mode uses. The
            // NumericUpDown editor set up in OnCellEditStarting supplies whole numbers, which
            // Convert.ToInt32 turns into int.
            _olvColumnSwitchingFrom.AspectPutter = delegate (object rowObject, object newValue) {
                switch (_ChimeraSwitchingMode)
                {
                    case ChimeraSwitchingMode.MoveNumber:
                        (rowObject as UciEngine).FromMove = Convert.ToInt32(newValue);
                        break;
                    case ChimeraSwitchingMode.PieceCount:
                        (rowObject as UciEngine).FromPieceCount = Convert.ToInt32(newValue);
                        break;
                    default: throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
                }
            };
            _olvColumnSwitchingFrom.DisplayIndex = displayIndexCounter++;
            _olvColumnSwitchingFrom.Text = "From";
            _olvColumnSwitchingFrom.Width = 127;
            olvEngines.AllColumns.Add(_olvColumnSwitchingFrom);
            olvEngines.Columns.Add(_olvColumnSwitchingFrom);

            // The Configure and Delete columns have no aspect. They only show an icon, and a click
            // on them is turned into an action in OnCellEditStarting.
            _olvColumnConfigure = new OLVColumn();
            _olvColumnConfigure.DisplayIndex = displayIndexCounter++;
            _olvColumnConfigure.Text = "";
            olvEngines.AllColumns.Add(_olvColumnConfigure);
            olvEngines.Columns.Add(_olvColumnConfigure);

            _olvColumnDelete = new OLVColumn();
            _olvColumnDelete.DisplayIndex = displayIndexCounter++;
            _olvColumnDelete.Text = "";
            olvEngines.AllColumns.Add(_olvColumnDelete);
            olvEngines.Columns.Add(_olvColumnDelete);


            #endregion

            #region OLV UI

            // Row height of 28 leaves room for the icons. imageList1 holds, by index, 0 the
            // configure icon, 1 the x icon and 2 the plus icon, and the image getters and context
            // menu below use these indices.
            olvEngines.RowHeight = 28;
            olvEngines.SmallImageList = imageList1;

            // Line formatting
            olvEngines.GridLines = false;
            olvEngines.UseHotItem = true;

            // Hot and selection format
            olvEngines.UseTranslucentSelection = true;
            olvEngines.UseCustomSelectionColors = true;

            // Groups
            olvEngines.ShowGroups = false;

            // Alignment
            _olvColumnSwitchingFrom.TextAlign = HorizontalAlignment.Center;

            // UI
            _olvColumnConfigure.ImageGetter = a => 0;
            // ImageGetter returning 0 puts the configure icon in every row of this column.
            _olvColumnConfigure.ToolTipText = "Configure";
            _olvColumnConfigure.TextAlign = HorizontalAlignment.Center;
            _olvColumnConfigure.Width = 26;

            // Index 1 is the x icon, so every row gets a delete icon.
            _olvColumnDelete.ImageGetter = a => 1;
            _olvColumnDelete.ToolTipText = "Delete";
            _olvColumnDelete.TextAlign = HorizontalAlignment.Center;
            _olvColumnDelete.Width = 26;
            // Shows the column headers in bold, using the list's own font family and size.
            HeaderFormatStyle headerFormat = new HeaderFormatStyle();
            headerFormat.SetFont(new Font(olvEngines.Font, FontStyle.Bold));
            olvEngines.HeaderFormatStyle = headerFormat;

            #endregion

            #region OLV Cell Editing

            // Configure and Delete are marked editable only so that a click raises
            // CellEditStarting, where the edit is cancelled and replaced by an action. From is the
            // one column whose value is really edited.
            _olvColumnConfigure.IsEditable = true;
            _olvColumnDelete.IsEditable = true;
            _olvColumnSwitchingFrom.IsEditable = true;
            _olvColumnEngineName.IsEditable = false;
            _olvColumnEngineAuthor.IsEditable = false;

            // A single click on any editable cell starts an edit, so the icon columns act like
            // buttons and the From cell opens its editor at once.
            olvEngines.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClickAlways;
            olvEngines.CellEditEnterChangesRows = true;
            olvEngines.CellEditUseWholeCell = true;
            // A double click on the empty area below the rows opens the add dialog. Returning true
            // marks the double click as handled.
            olvEngines.DoubleClickOnEmptyRowHandler = delegate {
                AddEngine();
                return true;
            };

            #endregion

            #region OLV Events

            // A new context menu is built on each right click. A click off any row, or on a row
            // whose object is not a UciEngine, offers only Add. A click on an engine row offers
            // Edit and Delete for that captured engine. Assigning MenuStrip to the event args is
            // what makes ObjectListView show the menu.
            olvEngines.CellRightClick += delegate (object sender, CellRightClickEventArgs cellRightClickEventArgs) {
                UciEngine rowObject = null;
                if (cellRightClickEventArgs.Item != null)
                {
                    rowObject = cellRightClickEventArgs.Item.RowObject as UciEngine;
                }

                ContextMenuStrip menu = new ContextMenuStrip();
                if (rowObject == null)
                {
                    menu.Items.Add("Add Engine", imageList1.Images[2], delegate (object s, EventArgs e) { AddEngine(); });
                }
                else
                {
                    menu.Items.Add("Edit", imageList1.Images[0], delegate (object s, EventArgs e) {EditEngine(rowObject); });
                    menu.Items.Add("Delet", imageList1.Images[1], delegate (object s, EventArgs e) {DeleteEngine(rowObject); });
                }
                cellRightClickEventArgs.MenuStrip = menu;
            };

            olvEngines.CellEditStarting += new CellEditEventHandler(OnCellEditStarting);
            olvEngines.CellEditValidating += new CellEditEventHandler(OnCellEditValidating);
            olvEngines.CellEditFinished += new CellEditEventHandler(OnCellEditFinished);
            
            // Activation edits the selected row. When nothing is selected it falls back to the row
            // under the mouse. If both indices are -1 there is no row and nothing happens.
            olvEngines.ItemActivate += delegate (object s, EventArgs e) {
                int itemIndex = olvEngines.SelectedIndex;
                if (olvEngines.SelectedIndex == -1)
                {
                    itemIndex = olvEngines.HotRowIndex;
                }
                if (itemIndex == -1)
                {
                    return;
                }

                EditEngine(olvEngines.GetItem(itemIndex).RowObject as UciEngine);
            };
            

            #endregion

            // Binds the view to the list, which is still empty at this point.
            olvEngines.SetObjects(_uciEngines);

            // Sizes the columns once now, then again on every resize of the form.
            RecalcLayout();
            SizeChanged += new EventHandler((s, e) => RecalcLayout());
        }

        private void RecalcLayout()
        {
            // The space left after the two 26-pixel icon columns, room for a vertical scroll bar
            // and one spare pixel is split 4:4:2. For example, a client width of 580 with a
            // 17-pixel scroll bar gives 580-26-26-17-1 = 510, so Engine gets 204, Author 204 and
            // From 102. Integer division can leave a few pixels unused. The scroll bar room is
            // reserved even when no scroll bar is shown.
            int remainingWidth = olvEngines.ClientSize.Width
                - _olvColumnConfigure.Width
                - _olvColumnDelete.Width
                - SystemInformation.VerticalScrollBarWidth
                - 1;

            olvEngines.SuspendLayout();

            _olvColumnEngineName.Width = remainingWidth * 4 / 10;
            _olvColumnEngineAuthor.Width = remainingWidth * 4 / 10;
            _olvColumnSwitchingFrom.Width = remainingWidth * 2 / 10;

            olvEngines.ResumeLayout();
        }

        private void FixUI()
        {
            // Create needs at least two engines, the same minimum that
            // btnCreateChimeraUciEngine_Click checks.
            btnCreateChimeraUciEngine.Enabled = _uciEngines.Count > 1;
        }

        private void AddEngine()
        {
            // Passing null opens the dialog for a new engine. A cancelled dialog, or one that
            // returns no engine, leaves the list unchanged.
            FormAddEditEngine form = new FormAddEditEngine(null);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            UciEngine uciEngine = form.UciEngine;
            if (uciEngine == null)
            {
                return;
            }

            // Picks a FromMove that fits after the existing engines. If no engine starts at move
            // 0, the new engine takes 0. Otherwise it starts 40 moves after the highest start. For
            // example, existing starts of 0 and 40 give 80, and an empty list gives 0.
            bool containsFromMove0 = false;
            int? maxFromMove = null;
            foreach (UciEngine existingEngine in _uciEngines)
            {
                containsFromMove0 |= (existingEngine.FromMove == 0);
                if (!maxFromMove.HasValue || existingEngine.FromMove > maxFromMove.Value)
                {
                    maxFromMove = existingEngine.FromMove;
                }
            }
            if (!containsFromMove0)
            {
                uciEngine.FromMove = 0;
            }
            else
            {
                uciEngine.FromMove = maxFromMove.HasValue ? maxFromMove.Value + 40 : 0;
            }

            // Works the same way for piece count, where engines take over as pieces disappear. If
            // no engine has 32, the new one takes 32. Otherwise it takes half the lowest count,
            // floored at 1. For example, counts of 32 and 16 give 8, and a lowest count of 1 gives
            // Math.Max(0, 1) = 1.
            bool containsFromPieceCount32 = false;
            int? minFromPieceCount = null;
            foreach (UciEngine existingEngine in _uciEngines)
            {
                containsFromPieceCount32 |= (existingEngine.FromPieceCount == 32);
                if (!minFromPieceCount.HasValue || existingEngine.FromPieceCount < minFromPieceCount.Value)
                {
                    minFromPieceCount = existingEngine.FromPieceCount;
                }
            }
            if (!containsFromPieceCount32)
            {
                uciEngine.FromPieceCount = 32;
            }
            else
            {
                uciEngine.FromPieceCount = minFromPieceCount.HasValue ? Math.Max(minFromPieceCount.Value / 2, 1): 1;
            }

            // Both start values are filled in, so the engine fits either mode. The new engine is
            // appended, re-sorted into place and selected, and the create button is refreshed
            // because the count may now have reached two.
            _uciEngines.Add(uciEngine);
            olvEngines.AddObject(uciEngine);
            SortEngines();
            olvEngines.SelectedObject = uciEngine;
            FixUI();
        }

        private void EditEngine(UciEngine uciEngine)
        {
            FormAddEditEngine form = new FormAddEditEngine(uciEngine);
            // The dialog is given the existing engine. Nothing happens on cancel, or when the
            // dialog hands back that same instance. Otherwise its result is a new object that
            // replaces the old one.
            if (form.ShowDialog() != DialogResult.OK || form.UciEngine == uciEngine)
            {
                return;
            }

            // The replacement keeps the old engine's start values, so editing an engine does not
            // move it in the switching order.
            form.UciEngine.FromMove = uciEngine.FromMove;
            form.UciEngine.FromPieceCount = uciEngine.FromPieceCount;
            // Swaps the new object into the old engine's slot. SetObjects then reloads the view,
            // because the view still holds the old instance.
            _uciEngines[_uciEngines.IndexOf(uciEngine)] = form.UciEngine;
            olvEngines.SetObjects(_uciEngines);
            SortEngines();
            olvEngines.SelectedObject = form.UciEngine;
        }

        private void DeleteEngine(UciEngine uciEngine)
        {
            // Removes the engine from both the view and the list without asking first. FixUI then
            // disables create if fewer than two engines remain.
            olvEngines.RemoveObject(uciEngine);
            _uciEngines.Remove(uciEngine);
            FixUI();
        }

        private bool IsDirty()
        {
            // An empty list has nothing to lose. Otherwise the state is dirty while any engine
            // still has IsNew set; creating an engine or loading a config clears the flags.
            if (_uciEngines.Count == 0)
            {
                return false;
            }

            foreach (UciEngine uciEngine in _uciEngines)
            {
                if (uciEngine.IsNew)
                {
                    return true;
                }
            }
            return false;
        }

        private void ChangeSwitchingMode(ChimeraSwitchingMode mode)
        {
            // When called after the drop-down closes, the value set here is already selected. The
            // sort that follows also refreshes the rows, so the From column switches to the new
            // mode's numbers.
            _ChimeraSwitchingMode = mode;

            SortEngines();
        }

        private void SortEngines()
        {
            // Move mode sorts ascending, so the earliest-starting engine comes first, for example
            // 0, 40, 80. Piece mode sorts descending, so the engine for the full board comes
            // first, for example 32, 16, 8. This matches the list order the create step writes.
            SortOrder order;
            switch (_ChimeraSwitchingMode)
            {
                case ChimeraSwitchingMode.MoveNumber:
                    order = SortOrder.Ascending;
                    break;
                case ChimeraSwitchingMode.PieceCount:
                    order = SortOrder.Descending;
                    break;
                default:
                    throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
            }

            // Sorting on the From column sorts by its AspectGetter, so the key follows the current
            // mode. RefreshObjects then redraws the rows.
            olvEngines.Sort(_olvColumnSwitchingFrom, order);
            olvEngines.RefreshObjects(_uciEngines);
        }

        private void OnCellEditStarting(object sender, CellEditEventArgs e)
        {
            // A click in the Delete column cancels the cell edit and deletes the row's engine.
            if (e.Column.Index == _olvColumnDelete.Index)
            {
                e.Cancel = true;
                DeleteEngine(e.RowObject as UciEngine);
                FixUI();
            }
            else if (e.Column.Index == _olvColumnConfigure.Index)
            {
                // A click in the Configure column likewise cancels the edit and opens the edit
                // dialog.
                e.Cancel = true;
                EditEngine(e.RowObject as UciEngine);
            }
            else if ((e.Column.Index == _olvColumnSwitchingFrom.Index))
            {
                // The From cell gets a NumericUpDown instead of the default editor. Moves run from
                // 0 to 1000 and piece counts from 1 to 32. Minimum and Maximum are set before
                // Value because NumericUpDown rejects a Value outside its current range.
                NumericUpDown control = new NumericUpDown();
                switch (_ChimeraSwitchingMode)
                {
                    case ChimeraSwitchingMode.MoveNumber:
                        control.Minimum = 0;
                        control.Maximum = 1000;
                        control.Value = (e.RowObject as UciEngine).FromMove;
                        break;
                    case ChimeraSwitchingMode.PieceCount:
                        control.Minimum = 1;
                        control.Maximum = 32;
                        control.Value = (e.RowObject as UciEngine).FromPieceCount;
                        break;
                    default:
                        throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
                }
                control.Increment = 1;
                control.TextAlign = e.Column.TextAlign;
                e.Control = control;
            }

            // These lines run for every column, including the cancelled ones. They fit the editor
            // to the cell, use the list's font and centre the editor vertically. For example, a
            // 28-pixel cell with a 20-pixel control moves the control down (28-20)/2 = 4 pixels.
            e.Control.Bounds = e.CellBounds;
            e.Control.Font = ((ObjectListView)sender).Font;
            e.Control.Top += (e.CellBounds.Height - e.Control.Height) / 2;
        }

        private void OnCellEditValidating(object sender, CellEditEventArgs e)
        {

        }

        private void OnCellEditFinished(object sender, CellEditEventArgs e)
        {
            // An edited start value can change the row's place in the order, so the rows are
            // re-sorted and the edited row is selected again.
            SortEngines();
            olvEngines.SelectedObject = e.RowObject;
        }

        private void btnAddEngine_Click(object sender, EventArgs e)
        {
            AddEngine();
        }

        private void btnCreateChimeraUciEngine_Click(object sender, EventArgs e)
        {
            // The same two-engine minimum that FixUI uses to enable the button.
            if (_uciEngines.Count < 2)
            {
                MessageBox.Show("At least two UCI engines are required to create a GalriRa engine", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            switch (_ChimeraSwitchingMode)
            {
                case ChimeraSwitchingMode.MoveNumber:

                    // Move mode needs an engine that plays from move 0 and no negative starts. The
                    // dictionary then finds repeated starts: for starts of 0, 40 and 40, the
                    // second 40 triggers the message for FromMove = 40.
                    if (!_uciEngines.Exists(_e => _e.FromMove == 0))
                    {
                        MessageBox.Show("One engine should have FromMove = 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (_uciEngines.Exists(_e => _e.FromMove < 0))
                    {
                        MessageBox.Show("At least one engine has an invalid FromMove", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    {
                        Dictionary<int, UciEngine> engineByFromMoveStart = new Dictionary<int, UciEngine>();
                        foreach (UciEngine uciEngine in _uciEngines)
                        {
                            if (engineByFromMoveStart.ContainsKey(uciEngine.FromMove))
                            {
                                MessageBox.Show($"Found two or more engines with FromMove = {uciEngine.FromMove}. The value of FromMove should be unique for all engines", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            engineByFromMoveStart[uciEngine.FromMove] = uciEngine;
                        }
                    }

                    break;
                case ChimeraSwitchingMode.PieceCount:

                    // Piece mode needs an engine at 32, every count within 1 to 32, and no
                    // repeated counts, which are detected the same way as in move mode.
                    if (!_uciEngines.Exists(_e => _e.FromPieceCount == 32))
                    {
                        MessageBox.Show("One engine should have FromPieceCount = 32", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (_uciEngines.Exists(_e => (_e.FromPieceCount <= 0 || _e.FromPieceCount > 32)))
                    {
                        MessageBox.Show("At least one engine has an invalid FromPieceCount", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    {
                        Dictionary<int, UciEngine> engineByFromPieceCountStart = new Dictionary<int, UciEngine>();
                        foreach (UciEngine uciEngine in _uciEngines)
                        {
                            if (engineByFromPieceCountStart.ContainsKey(uciEngine.FromPieceCount))
                            {
                                MessageBox.Show($"Found two or more engines with FromPieceCount = {uciEngine.FromPieceCount}. The value of FromPieceCount should be unique for all engines", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            engineByFromPieceCountStart[uciEngine.FromPieceCount] = uciEngine;
                        }
                    }

                    break;

                default:
                    throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
            }

            // The trimmed name is written back to the box so the file names and the config all use
            // the same text.
            txtEngineName.Text = txtEngineName.Text.Trim();

            // Asks for the target folder, starting from the last one used, and keeps the choice
            // for the next time an engine is created.
            FormChimeraUciEngine formChimera = new FormChimeraUciEngine();
            formChimera.EnginePath = _chimeraEnginePath;
            if (formChimera.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            _chimeraEnginePath = formChimera.EnginePath;

            switch (_ChimeraSwitchingMode)
            {
                case ChimeraSwitchingMode.MoveNumber:

                    // Sorts the list itself, not just the view, so the config lists engines in
                    // switching order: ascending moves, or descending piece counts.
                    _uciEngines.Sort((a, b) => (a.FromMove.CompareTo(b.FromMove)));

                    break;
                case ChimeraSwitchingMode.PieceCount:

                    _uciEngines.Sort((a, b) => (b.FromPieceCount.CompareTo(a.FromPieceCount)));

                    break;

                default:
                    throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
            }

            ChimeraUciConfig config = new ChimeraUciConfig();
            config.EngineName = txtEngineName.Text;
            config.SwitchingMode = _ChimeraSwitchingMode;
            config.SwitchingOverheadSeconds = _chimeraSwitchingOverheadSeconds;
            config.ShowThreads = checkBoxShowThreadsOption.Checked;
            config.ShowHash = checkBoxShowHashOption.Checked;

            foreach (UciEngine uciEngine in _uciEngines)
            {
                EngineConfig engine = new EngineConfig();
                // Only the active mode's start value is written. The other field is set to -1.
                switch (_ChimeraSwitchingMode)
                {
                    case ChimeraSwitchingMode.MoveNumber:

                        engine.FromMove = uciEngine.FromMove;
                        engine.FromPieceCount = -1;

                        break;
                    case ChimeraSwitchingMode.PieceCount:

                        engine.FromMove = -1;
                        engine.FromPieceCount = uciEngine.FromPieceCount;

                        break;

                    default:
                        throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
                }
                engine.Exe = uciEngine.Exe;
                engine.Arguments = uciEngine.Arguments;
                engine.Username = uciEngine.Username;
                engine.Password = uciEngine.Password;
                // Only the options returned by CustomizedOptions are stored, each as a name and
                // its ValueString.
                foreach (var customizedOption in uciEngine.Options.CustomizedOptions)
                {
                    EngineParameter parameter = new EngineParameter();
                    parameter.Name = customizedOption.Name;
                    parameter.Value = customizedOption.ValueString;
                    engine.Parameters.Add(parameter);
                }
                
                config.Engines.Add(engine);
            }

            // Writes the embedded executable bytes to a file named after the engine. If this write
            // fails, the message is shown and the XML file is not written.
            string chimeraEngineFileName = Path.Combine(_chimeraEnginePath, $"{txtEngineName.Text}.exe");
            try
            {
                File.WriteAllBytes(chimeraEngineFileName, Properties.Resources.ChimeraUci_Exe);
            }
            catch
            {
                MessageBox.Show($"Could not save file: {chimeraEngineFileName}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The XML config is written next to the executable, with the same base name.
            string chimeraEngineConfigFileName = Path.Combine(_chimeraEnginePath, $"{txtEngineName.Text}.xml");
            try
            {
                File.WriteAllText(chimeraEngineConfigFileName, Util.GetXML(config, true, true, false));
            }
            catch
            {
                MessageBox.Show($"Could not save file: {chimeraEngineConfigFileName}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The IsNew flags are cleared only after both files are written, so a failed write
            // leaves the unsaved-changes prompts active.
            foreach (UciEngine uciEngine in _uciEngines)
            {
                uciEngine.IsNew = false;
            }

            if (MessageBox.Show(
                $"GalriRa engine created\r\n\r\nWould you like to open the target folder?",
                 "Done",
                 MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Opens the target folder in Explorer.
                Process.Start("explorer.exe", _chimeraEnginePath);
            }
        }

        private void menuItemLoad_Click(object sender, EventArgs e)
        {
            // Unsaved engines trigger a confirmation first, because a successful load replaces the
            // whole list.
            if (IsDirty())
            {
                if (MessageBox.Show(
                    $"The current configurations will be lost!\r\nAre you sure you want to continue?", 
                     "Confirm", 
                     MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "xml";
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string configFileData;
            try
            {
                configFileData = File.ReadAllText(openFileDialog.FileName);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to read file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ChimeraUciConfig config = null;
            try
            {
                config = Util.GetObject<ChimeraUciConfig>(configFileData);
            }
            catch (Exception exc)
            {
                MessageBox.Show($"Failed to parse config file data\r\n\r\nError: {exc.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A mode outside the two known values stops the load before any engine is started.
            switch (config.SwitchingMode)
            {
                case ChimeraSwitchingMode.MoveNumber:
                case ChimeraSwitchingMode.PieceCount:
                    break;

                default:

                    MessageBox.Show($"Unknown switching mode: {config.SwitchingMode}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            // Engines are collected in a local list, so any failure below returns while the
            // current list and settings are still untouched.
            List<UciEngine> engines = new List<UciEngine>();
            foreach (EngineConfig engine in config.Engines)
            {
                // Each engine is rebuilt from its executable, arguments and credentials. A null
                // result aborts the whole load.
                UciEngine uciEngine = UciEngineUtil.GetUciEngine(engine.Exe, engine.Arguments, engine.Username, engine.Password, false);
                if (uciEngine == null)
                {
                    MessageBox.Show(
                        $"Failed to load engine:\r\n\r\n{engine.Exe}\r\n\r\nArguments: {(string.IsNullOrEmpty(engine.Arguments) ? "<empty>" : engine.Arguments)}\r\nUsername: {(string.IsNullOrEmpty(engine.Username) ? "<empty>" : engine.Username)}\r\nPassword: {(string.IsNullOrEmpty(engine.Password) ? "<empty>" : engine.Password)}", 
                        "Error", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                    return;
                }

                // The active mode's start value is required. The other value is kept if present
                // and otherwise set to -1.
                switch (config.SwitchingMode)
                {
                    case ChimeraSwitchingMode.MoveNumber:

                        if (engine.FromMove == null)
                        {
                            MessageBox.Show($"The engine:\r\n\r\n{engine.Exe}\r\n\r\nhas no FromMove", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        uciEngine.FromMove = engine.FromMove.Value;
                        uciEngine.FromPieceCount = engine.FromPieceCount != null ? engine.FromPieceCount.Value : -1;

                        break;

                    case ChimeraSwitchingMode.PieceCount:

                        if (engine.FromPieceCount == null)
                        {
                            MessageBox.Show($"The engine:\r\n\r\n{engine.Exe}\r\n\r\nhas no FromPieceCount", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        uciEngine.FromPieceCount = engine.FromPieceCount.Value;
                        uciEngine.FromMove = engine.FromMove != null ? engine.FromMove.Value : -1;

                        break;

                    default:
                        throw new Exception($"Unknown switching mode: {_ChimeraSwitchingMode}");
                }

                // Saved parameters are matched to the engine's options by name. For a name the
                // engine no longer has, answering No aborts the whole load and Yes drops that
                // parameter. Found values are converted to the option's type: Check through
                // Convert.ToBoolean, Spin through Convert.ToInt32, and Combo and String as text.
                foreach (EngineParameter parameter in engine.Parameters)
                {
                    UciOption uciOption = uciEngine.Options.Options.Find(_x => _x.Name == parameter.Name);
                    if (uciOption == null)
                    {
                        if (MessageBox.Show(
                            $"While loading:\r\n{engine.Exe}\r\n\r\nThe option: {parameter.Name}\r\nWith value:{(string.IsNullOrEmpty(parameter.Value) ? "N/A": parameter.Value)}\r\n\r\nWas not found.\r\nIf you continue this option will be removed. Would you like to continue?",
                            "Question", 
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        continue;
                    }

                    switch (uciOption.Type)
                    {
                        case UciOptionType.Check:
                            (uciOption as UciCheckOption).CurrentValue = Convert.ToBoolean(parameter.Value);
                            break;
                        case UciOptionType.Combo:
                            (uciOption as UciComboOption).CurrentValue = parameter.Value;
                            break;
                        case UciOptionType.Spin:
                            (uciOption as UciSpinOption).CurrentValue = Convert.ToInt32(parameter.Value);
                            break;
                        case UciOptionType.String:
                            (uciOption as UciStringOption).CurrentValue = parameter.Value;
                            break;
                        default:
                            throw new Exception($"Incorrect UCI option type: {uciOption.Type}");
                    }
                }

                // An engine that came from a saved config is not new, so a freshly loaded setup is
                // not reported as dirty.
                uciEngine.IsNew = false;
                engines.Add(uciEngine);
            }

            // Settings are applied only after every engine has loaded. The target folder becomes
            // the config's own folder, so the next create writes there by default.
            txtEngineName.Text = config.EngineName;
            _chimeraEnginePath = Path.GetDirectoryName(openFileDialog.FileName);
            _ChimeraSwitchingMode = config.SwitchingMode;
            _chimeraSwitchingOverheadSeconds = config.SwitchingOverheadSeconds;
            checkBoxShowThreadsOption.Checked = config.ShowThreads;
            checkBoxShowHashOption.Checked = config.ShowHash;

            // The loaded list replaces the old one. The view is rebound, and sorted explicitly
            // because the mode was set in code, and the create button is updated for the new
            // count.
            _uciEngines = engines;
            olvEngines.SetObjects(_uciEngines);
            SortEngines();
            FixUI();
        }
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No confirmation is asked when the form's DialogResult is OK, or when no engine is
            // marked new.
            if (DialogResult == DialogResult.OK)
            {
                return;
            }

            if (!IsDirty())
            {
                return;
            }
            
            // Declining the prompt sets e.Cancel, which keeps the form open.
            if (MessageBox.Show("The current configurations will be lost!\r\nAre you sure you want to continue?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
