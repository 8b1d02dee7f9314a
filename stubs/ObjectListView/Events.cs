// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for this project.
// It has only the members that GalriRa's forms use. This file: event handlers and their arguments.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>Called on a double-click below the rows; returns true when it handled it.</summary>
    public delegate bool DoubleClickOnEmptyRowDelegate(ObjectListView list, MouseEventArgs e);

    public class CellEditEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }
        public object RowObject { get; internal set; }
        public Rectangle CellBounds { get; internal set; }
        /// <summary>The value read from the editor when the edit is committed.</summary>
        public object NewValue { get; set; }
        /// <summary>The editor; CellEditStarting may replace it.</summary>
        public Control Control { get; set; }
        public bool Cancel { get; set; }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        /// <summary>The row clicked, or null below the rows.</summary>
        public OLVListItem Item { get; internal set; }
        /// <summary>A menu set by the handler, shown at the mouse.</summary>
        public ContextMenuStrip MenuStrip { get; set; }
    }

    public class FormatCellEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public int ColumnIndex { get; internal set; }
        /// <summary>The cell; its Font, ForeColor and BackColor are painted.</summary>
        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }
}
