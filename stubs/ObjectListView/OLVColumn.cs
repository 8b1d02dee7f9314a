// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for this project.
// It has only the members that GalriRa's forms use. This file: columns, rows and header style.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>A column whose cells show one aspect (value) of each row object.</summary>
    public class OLVColumn : ColumnHeader
    {
        /// <summary>Name of the row object's public property shown here, used when there is no AspectGetter.</summary>
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        /// <summary>Returns an index into the list's SmallImageList.</summary>
        public ImageGetterDelegate ImageGetter { get; set; }
        public bool IsEditable { get; set; }
        public string ToolTipText { get; set; }

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            return FindProperty(rowObject)?.GetValue(rowObject, null);
        }

        public string GetText(object rowObject) => Convert.ToString(GetValue(rowObject)) ?? string.Empty;

        /// <summary>Writes a new value through AspectPutter, else through the AspectName property's setter.</summary>
        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
                AspectPutter(rowObject, newValue);
            else
                FindProperty(rowObject)?.SetValue(rowObject, newValue, null);
        }

        public Image GetImage(object rowObject, ImageList images)
        {
            object index = ImageGetter == null || images == null ? null : ImageGetter(rowObject);
            return index is int i && i >= 0 && i < images.Images.Count ? images.Images[i] : null;
        }

        private PropertyInfo FindProperty(object rowObject)
        {
            if (rowObject == null || string.IsNullOrEmpty(AspectName))
                return null;
            return rowObject.GetType().GetProperty(AspectName, BindingFlags.Public | BindingFlags.Instance);
        }
    }

    /// <summary>A row of an ObjectListView; RowObject is the model object it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; internal set; }
    }

    /// <summary>How the column headers are painted.</summary>
    public class HeaderFormatStyle
    {
        public Font Font { get; private set; }

        public void SetFont(Font font)
        {
            Font = font;
        }
    }
}
