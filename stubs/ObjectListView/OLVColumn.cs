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
        /// <summary>Returns an index (int) or key (string) into the list's SmallImageList.</summary>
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

        /// <summary>
        /// Writes a new value through AspectPutter, else through the AspectName property's setter.
        /// A property of type object keeps the type of the value it holds (an int stays an int).
        /// A value that cannot be converted to the property's type is not written.
        /// </summary>
        public void PutValue(object rowObject, object newValue)
        {
            if (AspectPutter != null)
            {
                AspectPutter(rowObject, newValue);
                return;
            }
            PropertyInfo property = FindProperty(rowObject);
            if (property == null || !property.CanWrite)
                return;
            Type type = property.PropertyType;
            if (type == typeof(object))
                type = (property.CanRead ? property.GetValue(rowObject, null) : null)?.GetType() ?? type;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (newValue != null && !type.IsInstanceOfType(newValue))
            {
                try
                {
                    newValue = Convert.ChangeType(newValue, type);
                }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
                {
                    return;
                }
            }
            property.SetValue(rowObject, newValue, null);
        }

        public Image GetImage(object rowObject, ImageList images)
        {
            object key = ImageGetter == null || images == null ? null : ImageGetter(rowObject);
            int index = key is string name ? images.Images.IndexOfKey(name) : key is int number ? number : -1;
            return index >= 0 && index < images.Images.Count ? images.Images[index] : null;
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
