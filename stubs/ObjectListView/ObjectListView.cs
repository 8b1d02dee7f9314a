// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for this project.
// It has only the members that GalriRa's forms use. This file: the list itself, a details-view
// ListView that shows a list of model objects, sorts them, edits cells and paints them itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>
        /// The library has more modes, such as DoubleClick and F2Only; in this stub any value but
        /// None starts an edit on a single left click.
        /// </summary>
        public enum CellEditActivateMode
        {
            None,
            SingleClickAlways,
        }

        private readonly List<object> _objects = new List<object>();
        private int _hotRowIndex = -1;
        private bool _emptyRowDoubleClick;
        private Control _editor;
        private CellEditEventArgs _editArgs;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            OwnerDraw = true;
        }

        public event CellEditEventHandler CellEditStarting;
        public event CellEditEventHandler CellEditValidating;
        public event CellEditEventHandler CellEditFinished;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<FormatCellEventArgs> FormatCell;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public CellEditActivateMode CellEditActivation { get; set; }
        public DoubleClickOnEmptyRowDelegate DoubleClickOnEmptyRowHandler { get; set; }
        /// <summary>When true, FormatCell is raised for each cell whenever its row is filled.</summary>
        public bool UseCellFormatEvents { get; set; }
        public HeaderFormatStyle HeaderFormatStyle { get; set; }

        // Kept for the designers; they do not change how this list looks or behaves.
        public int RowHeight { get; set; }
        /// <summary>
        /// In the library, UseHotItem highlights the row under the mouse; this stub tracks
        /// HotRowIndex but paints nothing for it.
        /// </summary>
        public bool UseHotItem { get; set; }
        public bool UseTranslucentSelection { get; set; }
        public bool UseCustomSelectionColors { get; set; }
        public Color AlternateRowBackColor { get; set; }
        public bool CellEditEnterChangesRows { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool CopySelectionOnControlCUsesDragSource { get; set; }
        public bool HasCollapsibleGroups { get; set; }

        public object SelectedObject
        {
            // This gives the first selected row's object when several rows are selected, while the
            // library gives null unless exactly one row is selected.
            get { return SelectedIndex < 0 ? null : GetItem(SelectedIndex).RowObject; }
            set
            {
                int index = value == null ? -1 : _objects.IndexOf(value);
                foreach (ListViewItem item in Items)
                    item.Selected = item.Index == index;
                if (index >= 0)
                {
                    Items[index].Focused = true;
                    EnsureVisible(index);
                }
            }
        }

        /// <summary>
        /// This likewise gives the first selected index, where the library gives -1 when more than
        /// one row is selected.
        /// </summary>
        public int SelectedIndex => SelectedIndices.Count == 0 ? -1 : SelectedIndices[0];

        /// <summary>Index of the row under the mouse, or -1.</summary>
        public int HotRowIndex => _hotRowIndex < Items.Count ? _hotRowIndex : -1;

        // The designers call these; there is nothing to defer.
        public void BeginInit() { }

        public void EndInit() { }

        public OLVListItem GetItem(int index) => (OLVListItem)Items[index];

        public void SetObjects(IEnumerable objects)
        {
            FinishCellEdit(false, false);
            _objects.Clear();
            if (objects != null)
                _objects.AddRange(objects.Cast<object>());
            BeginUpdate();
            Items.Clear();
            Items.AddRange(_objects.Select(o => (ListViewItem)FillItem(new OLVListItem(o))).ToArray());
            EndUpdate();
        }

        public void AddObject(object rowObject)
        {
            _objects.Add(rowObject);
            Items.Add(FillItem(new OLVListItem(rowObject)));
        }

        public void RemoveObject(object rowObject)
        {
            int index = _objects.IndexOf(rowObject);
            if (index < 0)
                return;
            if (_editArgs != null && _editArgs.RowObject == rowObject)
                FinishCellEdit(false, false);
            _objects.RemoveAt(index);
            Items.RemoveAt(index);
        }

        /// <summary>Reads again the values shown for these objects.</summary>
        public void RefreshObjects(IList objects)
        {
            foreach (object rowObject in objects)
            {
                int index = _objects.IndexOf(rowObject);
                if (index >= 0)
                    FillItem(GetItem(index));
            }
            Invalidate();
        }

        /// <summary>Orders the rows by the column's values, keeping the selection. Numbers compare as numbers.</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            // The library also sorts when a column header is clicked; this stub sorts only when
            // Sort is called and keeps no record of the sort column.
            if (column == null || order == SortOrder.None)
                return;
            object selected = SelectedObject;
            Comparer<object> comparer = Comparer<object>.Create(CompareValues);
            List<object> sorted = order == SortOrder.Ascending
                ? _objects.OrderBy(column.GetValue, comparer).ToList()
                : _objects.OrderByDescending(column.GetValue, comparer).ToList();
            _objects.Clear();
            _objects.AddRange(sorted);
            // The rows stay; each one takes the object now at its place.
            for (int i = 0; i < Items.Count; i++)
            {
                GetItem(i).RowObject = _objects[i];
                FillItem(GetItem(i));
            }
            SelectedObject = selected;
            Invalidate();
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
                return a == null ? (b == null ? 0 : -1) : 1;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            if (a.GetType() == b.GetType() && a is IComparable comparable)
                return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        private static bool IsNumber(object value)
        {
            TypeCode code = Type.GetTypeCode(value.GetType());
            return code >= TypeCode.SByte && code <= TypeCode.Decimal && !(value is Enum);
        }

        // Puts the row object's values in the item's cells, then lets FormatCell style them.
        private OLVListItem FillItem(OLVListItem item)
        {
            item.UseItemStyleForSubItems = false;
            while (item.SubItems.Count < Columns.Count)
                item.SubItems.Add(string.Empty);
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                ListViewItem.ListViewSubItem subItem = item.SubItems[i];
                subItem.ResetStyle();
                subItem.Text = column == null ? string.Empty : column.GetText(item.RowObject);
                if (UseCellFormatEvents)
                    FormatCell?.Invoke(this, new FormatCellEventArgs { Model = item.RowObject, ColumnIndex = i, SubItem = subItem });
            }
            return item;
        }

        private Rectangle GetCellBounds(ListViewItem item, ColumnHeader column)
        {
            Rectangle row = item.Bounds;
            int left = Columns.Cast<ColumnHeader>().Where(c => c.DisplayIndex < column.DisplayIndex).Sum(c => c.Width);
            return new Rectangle(row.X + left, row.Y, column.Width, row.Height);
        }

        private int RowIndexAt(Point location)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Rectangle row = Items[i].Bounds;
                if (location.Y >= row.Top && location.Y < row.Bottom)
                    return i;
            }
            return -1;
        }

        private OLVColumn ColumnAt(ListViewItem item, Point location)
        {
            return Columns.Cast<ColumnHeader>().FirstOrDefault(c => GetCellBounds(item, c).Contains(location)) as OLVColumn;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            _hotRowIndex = RowIndexAt(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hotRowIndex = -1;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _hotRowIndex = RowIndexAt(e.Location);
            _emptyRowDoubleClick = e.Button == MouseButtons.Left && e.Clicks >= 2 && _hotRowIndex < 0;
            base.OnMouseDown(e);
        }

        /// <summary>A left click on a cell of an editable column starts editing it.</summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            _hotRowIndex = RowIndexAt(e.Location);
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left || _hotRowIndex < 0 || CellEditActivation == CellEditActivateMode.None)
                return;
            OLVColumn column = ColumnAt(Items[_hotRowIndex], e.Location);
            if (column != null && column.IsEditable)
                StartCellEdit(GetItem(_hotRowIndex), column);
        }

        /// <summary>
        /// The release of a left double-click below the rows calls DoubleClickOnEmptyRowHandler
        /// (Mono raises no MouseDoubleClick there, and clears the selection just before this);
        /// a right button release raises CellRightClick, then shows the menu that it set.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            _hotRowIndex = RowIndexAt(e.Location);
            bool emptyRowDoubleClick = _emptyRowDoubleClick || (e.Button == MouseButtons.Left && e.Clicks >= 2);
            _emptyRowDoubleClick = false;
            base.OnMouseUp(e);
            if (emptyRowDoubleClick && _hotRowIndex < 0)
                DoubleClickOnEmptyRowHandler?.Invoke(this, e);
            if (e.Button != MouseButtons.Right)
                return;
            OLVListItem item = _hotRowIndex < 0 ? null : GetItem(_hotRowIndex);
            // Only Item is set, while the library also fills in the model object and the column of
            // the clicked cell.
            CellRightClickEventArgs args = new CellRightClickEventArgs { Item = item };
            CellRightClick?.Invoke(this, args);
            args.MenuStrip?.Show(this, e.Location);
        }

        private void StartCellEdit(OLVListItem item, OLVColumn column)
        {
            object rowObject = item.RowObject;
            FinishCellEdit(true, false);
            // Finishing an edit may have re-sorted the rows.
            int index = _objects.IndexOf(rowObject);
            if (index < 0)
                return;
            Rectangle bounds = GetCellBounds(Items[index], column);
            // The editor is always a TextBox holding the cell text, whereas the library picks one
            // by the value's type, such as a numeric up-down for integers; a CellEditStarting
            // handler can still replace it.
            TextBox textBox = new TextBox { Text = column.GetText(rowObject), Bounds = bounds };
            CellEditEventArgs args = new CellEditEventArgs { Column = column, RowObject = rowObject, CellBounds = bounds, Control = textBox };
            CellEditStarting?.Invoke(this, args);
            if (args.Control != textBox)
                textBox.Dispose();
            if (args.Cancel || args.Control == null)
                return;
            _editor = args.Control;
            _editArgs = args;
            _editor.Leave += EditorLeave;
            HookEditor(_editor);
            Controls.Add(_editor);
            _editor.BringToFront();
            _editor.Focus();
        }

        private void HookEditor(Control control)
        {
            control.KeyDown += EditorKeyDown;
            control.LostFocus += EditorLostFocus;
            foreach (Control child in control.Controls)
                HookEditor(child);
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
                return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            FinishCellEdit(e.KeyCode == Keys.Enter, true);
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            if (sender == _editor)
                FinishCellEdit(true, false);
        }

        // Focus may move inside the editor (a NumericUpDown hands it to its text box), or into an
        // open drop-down; so whether it left the editor is looked at once the focus change is done.
        private void EditorLostFocus(object sender, EventArgs e)
        {
            Control editor = _editor;
            if (editor == null || !IsHandleCreated)
                return;
            BeginInvoke((MethodInvoker)delegate
            {
                if (_editor == editor && !editor.ContainsFocus && !(editor is ComboBox comboBox && comboBox.DroppedDown))
                    FinishCellEdit(true, false);
            });
        }

        private static object GetEditorValue(Control editor)
        {
            if (editor is NumericUpDown upDown)
            {
                // Text typed but not yet validated counts too.
                if (decimal.TryParse(upDown.Text, out decimal typed))
                    upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, typed));
                return upDown.Value;
            }
            if (editor is CheckBox checkBox)
                return checkBox.Checked;
            if (editor is ComboBox comboBox)
                return comboBox.SelectedValue ?? comboBox.SelectedItem ?? comboBox.Text;
            return editor.Text;
        }

        // Ends the edit in progress, if any: a commit writes the editor's value to the row object.
        // Only a key pressed in the editor gives the focus back to the list; otherwise the focus
        // is already on its way elsewhere.
        private void FinishCellEdit(bool commit, bool focusList)
        {
            Control editor = _editor;
            CellEditEventArgs args = _editArgs;
            if (editor == null)
                return;
            _editor = null;
            _editArgs = null;
            if (commit)
            {
                args.NewValue = GetEditorValue(editor);
                CellEditValidating?.Invoke(this, args);
                if (!args.Cancel)
                    args.Column.PutValue(args.RowObject, args.NewValue);
            }
            else
            {
                args.Cancel = true;
            }
            if (focusList)
                Focus();
            Controls.Remove(editor);
            // Not disposed at once: this may run inside one of the editor's own events.
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)editor.Dispose);
            else
                editor.Dispose();
            RefreshObjects(new[] { args.RowObject });
            CellEditFinished?.Invoke(this, args);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            if (HeaderFormatStyle?.Font == null)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            Rectangle bounds = Rectangle.Inflate(e.Bounds, -4, 0);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, HeaderFormatStyle.Font, bounds, ForeColor, TextFlags(e.Header.TextAlign));
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Each cell is painted by OnDrawSubItem.
            e.DrawDefault = false;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Rectangle bounds = GetCellBounds(e.Item, e.Header);
            using (Brush back = new SolidBrush(e.SubItem.BackColor))
                e.Graphics.FillRectangle(back, bounds);
            if (e.Item.Selected)
            {
                using (Brush selection = new SolidBrush(Color.FromArgb(72, SystemColors.Highlight)))
                    e.Graphics.FillRectangle(selection, bounds);
            }
            Image image = e.Header is OLVColumn column && e.Item is OLVListItem item ? column.GetImage(item.RowObject, SmallImageList) : null;
            string text = e.SubItem.Text;
            Rectangle textBounds = Rectangle.Inflate(bounds, -3, 0);
            if (image != null)
            {
                bool centered = text.Length == 0 && e.Header.TextAlign == HorizontalAlignment.Center;
                int x = centered ? bounds.X + (bounds.Width - image.Width) / 2 : bounds.X + 2;
                e.Graphics.DrawImage(image, x, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                textBounds = new Rectangle(x + image.Width + 2, bounds.Y, Math.Max(0, bounds.Right - x - image.Width - 2), bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, text, e.SubItem.Font, textBounds, e.SubItem.ForeColor, TextFlags(e.Header.TextAlign));
        }

        private static TextFormatFlags TextFlags(HorizontalAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
            if (align == HorizontalAlignment.Center)
                return flags | TextFormatFlags.HorizontalCenter;
            return align == HorizontalAlignment.Right ? flags | TextFormatFlags.Right : flags;
        }
    }
}
