/*
 * Shows a UCI engine's configurable options in an ObjectListView with a read-only Name column and
 * an editable Value column, and lets the user edit, restore defaults, reset, save or cancel. Each
 * option is wrapped in an OlvUciOption that keeps a pending value apart from the option's
 * CurrentValue, and Value falls back to CurrentValue until something is stored. Cell editors,
 * Defaults and Reset change only these pending values, and SaveAll copies them into the options
 * only when Save is clicked. FormatCell uses IsChanged and IsDefault to bold names and color
 * edited values. The constructor builds the columns and wires the events before it loads the list
 * and sizes the columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BrightIdeasSoftware;

namespace GalriRa
{
    /// <summary>
    /// Engine options form.
    /// </summary>
    public partial class FormEngineOptions : Form
    {
        #region OLV object
        /// <summary>
        /// ObjectListView item.
        /// </summary>
        public class OlvUciOption
        {
            #region Internal data

            /// <summary>
            /// The wrapped option; its CurrentValue and DefaultValue are the reference points that
            /// pending edits are compared against.
            /// </summary>
            private UciOption _uciOption;
            /// <summary>
            /// Pending value. Null means nothing has been stored yet. It is written by the Value
            /// setter, by SetDefault and by Reset.
            /// </summary>
            private Object _value;

            #endregion

            #region Public members

            /// <summary>
            /// Return the UciOption object.
            /// </summary>
            public UciOption UciOption { get { return _uciOption; } }

            /// <summary>
            /// Return the name of the option.
            /// </summary>
            public string Name { get { return _uciOption.Name; } }

            /// <summary>
            /// Return or set the current value for the option.
            /// </summary>
            public object Value
            {
                get
                {
                    // The pending value wins. Only when none is stored is the current value read
                    // from the typed subclass, which the switch picks by Type.
                    Object ret = _value;

                    if (ret == null)
                    {
                        // Each Type is expected to match its subclass. Otherwise the 'as' cast
                        // yields null and reading CurrentValue throws.
                        switch (_uciOption.Type)
                        {
                            case UciOptionType.Check:
                                ret = (_uciOption as UciCheckOption).CurrentValue;
                                break;
                            case UciOptionType.Combo:
                                ret = (_uciOption as UciComboOption).CurrentValue;
                                break;
                            case UciOptionType.Spin:
                                ret = (_uciOption as UciSpinOption).CurrentValue;
                                break;
                            case UciOptionType.String:
                                ret = (_uciOption as UciStringOption).CurrentValue;
                                break;
                            default:
                                throw new Exception(string.Format("Incorrect UCI option type: {0}", _uciOption.Type));
                        }
                    }

                    return ret;
                }

                set
                {
                    _value = value;
                }
            }

            /// <summary>
            /// Returns true if the option value is the default value.
            /// </summary>
            public bool IsDefault
            {
                get
                {
                    // Compares the effective Value, pending or current, with the default after
                    // converting it to the option's type. For example, a Spin option with default
                    // 64, current 128 and no edit is not default, so its name is drawn bold.
                    switch (_uciOption.Type)
                    {
                        case UciOptionType.Check:
                            return Convert.ToBoolean(Value) == (_uciOption as UciCheckOption).DefaultValue;
                        case UciOptionType.Combo:
                            return Convert.ToString(Value) == (_uciOption as UciComboOption).DefaultValue;
                        case UciOptionType.Spin:
                            return Convert.ToInt32(Value) == (_uciOption as UciSpinOption).DefaultValue;
                        case UciOptionType.String:
                            return Convert.ToString(Value) == (_uciOption as UciStringOption).DefaultValue;
                        default:
                            throw new Exception(string.Format("Incorrect UCI option type: {0}", _uciOption.Type));
                    }
                }
            }

            /// <summary>
            /// Returns true if the option value is changed.
            /// </summary>
            public bool IsChanged
            {
                get
                {
                    // With no pending value nothing counts as changed, even when the current value
                    // differs from the default.
                    if (_value == null)
                        return false;

                    // Only the pending value is compared with CurrentValue. For example, a Check
                    // option whose current value is true and which is edited to false reports true
                    // here. After Reset, or an edit back to the current value, it reports false
                    // even though _value is set.
                    switch (_uciOption.Type)
                    {
                        case UciOptionType.Check:
                            return Convert.ToBoolean(_value) != (_uciOption as UciCheckOption).CurrentValue;
                        case UciOptionType.Combo:
                            return Convert.ToString(_value) != (_uciOption as UciComboOption).CurrentValue;
                        case UciOptionType.Spin:
                            return Convert.ToInt32(_value) != (_uciOption as UciSpinOption).CurrentValue;
                        case UciOptionType.String:
                            return Convert.ToString(_value) != (_uciOption as UciStringOption).CurrentValue;
                        default:
                            throw new Exception(string.Format("Incorrect UCI option type: {0}", _uciOption.Type));
                    }
                }
            }

            /// <summary>
            /// Stores the default as the pending value. CurrentValue stays as it is until SaveAll,
            /// so Cancel discards this.
            /// </summary>
            public void SetDefault()
            {
                switch (_uciOption.Type)
                {
                    case UciOptionType.Check:
                        _value = (_uciOption as UciCheckOption).DefaultValue;
                        break;
                    case UciOptionType.Combo:
                        _value = (_uciOption as UciComboOption).DefaultValue;
                        break;
                    case UciOptionType.Spin:
                        _value = (_uciOption as UciSpinOption).DefaultValue;
                        break;
                    case UciOptionType.String:
                        _value = (_uciOption as UciStringOption).DefaultValue;
                        break;
                    default:
                        throw new Exception(string.Format("Incorrect UCI option type: {0}", _uciOption.Type));
                }
            }

            /// <summary>
            /// Discards edits by storing CurrentValue as the pending value, which makes IsChanged
            /// false.
            /// </summary>
            public void Reset()
            {
                switch (_uciOption.Type)
                {
                    case UciOptionType.Check:
                        _value = (_uciOption as UciCheckOption).CurrentValue;
                        break;
                    case UciOptionType.Combo:
                        _value = (_uciOption as UciComboOption).CurrentValue;
                        break;
                    case UciOptionType.Spin:
                        _value = (_uciOption as UciSpinOption).CurrentValue;
                        break;
                    case UciOptionType.String:
                        _value = (_uciOption as UciStringOption).CurrentValue;
                        break;
                    default:
                        throw new Exception(string.Format("Incorrect UCI option type: {0}", _uciOption.Type));
                }
            }

            #endregion

            #region Constructor

            /// <summary>
            /// Starts with no pending value, so Value shows the option's CurrentValue.
            /// </summary>
            public OlvUciOption(UciOption uciOption)
            {
                _uciOption = uciOption;
            }

            #endregion
        }
        #endregion

        #region Internal members

        private OLVColumn _olvColumnName;
        private OLVColumn _olvColumnValue;

        /// <summary>
        /// These static fonts are shared by every instance. The bold font keeps the dialog font's
        /// family and size, so bolded rows keep the same metrics.
        /// </summary>
        private static Font _olvNormalFont = SystemFonts.DialogFont;
        private static Font _olvBoldFont = new Font(_olvNormalFont.FontFamily, _olvNormalFont.Size, FontStyle.Bold);
        private static Color _editedOptionColor = Color.Blue;

        #endregion

        #region Internal methods

        // Recalc ObjectListView layout.
        private void RecalcLayout()
        {
            // Fits the name column to its contents and widens it by a twelfth, using integer
            // division. The value column then takes the rest of the client width. For example, a
            // 120-pixel name column becomes 130, and with a 422-pixel client area the value column
            // gets 292.
            olvOptions.SuspendLayout();
            _olvColumnName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            _olvColumnName.Width += _olvColumnName.Width / 12;
            _olvColumnValue.Width = olvOptions.ClientSize.Width - _olvColumnName.Width;
            olvOptions.ResumeLayout();
        }

        /// <summary>
        /// Read in the constructor for the engine name, the author and the list of configurable
        /// options.
        /// </summary>
        private UciEngineOptions _uciEngineOptions;
        /// <summary>
        /// Holds one wrapper per configurable option, in source order. It is the list given to the
        /// list view and walked by DefaultAll, ResetAll and SaveAll.
        /// </summary>
        private List<OlvUciOption> _olvUciOptions;

        // Set to default all custom options.
        private void DefaultAll()
        {
            // Changes only pending values. The caller must refresh the list view afterwards, as
            // btnDefaults_Click does.
            foreach (OlvUciOption uciOption in _olvUciOptions)
                uciOption.SetDefault();
        }

        // Reset all options to current value.
        private void ResetAll()
        {
            foreach (OlvUciOption uciOption in _olvUciOptions)
                uciOption.Reset();
        }

        // Save options.
        private void SaveAll()
        {
            // Writes every wrapper's Value into its option's CurrentValue, converted to the
            // option's type. An unedited option writes back its own current value. If a conversion
            // throws, the options already written keep their new values, and btnSave_Click stops
            // before it sets DialogResult.
            foreach (OlvUciOption uciOption in _olvUciOptions)
            {
                var option = uciOption.UciOption;

                switch (option.Type)
                {
                    case UciOptionType.Check:
                        (option as UciCheckOption).CurrentValue = Convert.ToBoolean(uciOption.Value);
                        break;
                    case UciOptionType.Combo:
                        (option as UciComboOption).CurrentValue = Convert.ToString(uciOption.Value);
                        break;
                    case UciOptionType.Spin:
                        (option as UciSpinOption).CurrentValue = Convert.ToInt32(uciOption.Value);
                        break;
                    case UciOptionType.String:
                        (option as UciStringOption).CurrentValue = Convert.ToString(uciOption.Value);
                        break;
                    default:
                        throw new Exception(string.Format("Incorrect UCI option type: {0}", option.Type));
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Fast editor for OLV.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCellEditStarting(object sender, CellEditEventArgs e)
        {
            // Builds a type-specific editor and hands it to ObjectListView through e.Control in
            // place of its default editor.
            Control ownerControl;

            // The row is cast to OlvUciOption, since the list is filled only with those.
            var uciOption = e.RowObject as OlvUciOption;
            var option = uciOption.UciOption;

            switch (option.Type)
            {
                case UciOptionType.Check:
                    ownerControl = new CheckBox(){
                        Checked = Convert.ToBoolean(uciOption.Value),
                        TextAlign = ContentAlignment.MiddleCenter,
                    };
                    break;
                case UciOptionType.Combo:
                    // Each choice becomes a tuple holding the same string twice. Item1 is shown
                    // and Item2 is the bound value.
                    var comboBox = new ComboBox();
                    comboBox.DisplayMember = "Item1";
                    comboBox.ValueMember = "Item2";

                    var items = new List<Tuple<string, string>>();
                    // Stays -1, meaning no selection, when the current value is not among AllVars.
                    // With duplicate entries the first match is selected.
                    var selectedItem = -1;

                    foreach (var item in (option as UciComboOption).AllVars)
                    {
                        var tuple = new Tuple<string, string>(item, item);
                        if (selectedItem == -1 && item == uciOption.Value.ToString())
                            selectedItem = items.Count;

                        items.Add(tuple);
                    }

                    comboBox.DataSource = items;
                    // An unparented combo has no binding context, so one is supplied here. That
                    // lets the data source fill the items before SelectedIndex is applied.
                    comboBox.BindingContext = new BindingContext();
                    comboBox.SelectedIndex = selectedItem;

                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // When the dropdown closes, focus moves off the editor to its parent control.
                    comboBox.DropDownClosed += new EventHandler((s, ea) => { (s as Control).Parent.Focus(); });

                    ownerControl = comboBox;
                    break;
                case UciOptionType.Spin:
                    // The spin limits come from the option. NumericUpDown throws
                    // ArgumentOutOfRangeException if Value falls outside Minimum to Maximum.
                    ownerControl = new NumericUpDown(){
                        Minimum = (option as UciSpinOption).MinValue,
                        Maximum = (option as UciSpinOption).MaxValue,
                        Value = Convert.ToInt32(uciOption.Value),
                        Increment = 1,
                        TextAlign = e.Column.TextAlign,
                    };
                    break;
                case UciOptionType.String:
                    ownerControl = new TextBox(){
                        Text = Convert.ToString(uciOption.Value),
                        TextAlign = HorizontalAlignment.Left,
                    };
                    break;
                default:
                    throw new Exception(string.Format("Incorrect UCI option type: {0}", option.Type));
            }

            // The editor takes the cell's bounds and the list's font, then is centered vertically.
            // For example, a 17-pixel cell with a 21-pixel editor moves Top by -2.
            ownerControl.Bounds = e.CellBounds;
            ownerControl.Font = (sender as ObjectListView).Font;
            ownerControl.Top += (e.CellBounds.Height - ownerControl.Height) / 2;
            e.Control = ownerControl;
        }

        private void OnCellEditValidating(object sender, CellEditEventArgs e)
        {
        }

        private void OnCellEditFinished(object sender, CellEditEventArgs e)
        {
        }

        private void OnFormatCell(object sender, FormatCellEventArgs e)
        {
            var uciOption = e.Model as OlvUciOption;

            // A name is bold when its option is edited or its effective value differs from the
            // default. A value is blue only when the pending value differs from CurrentValue.
            if (e.ColumnIndex == _olvColumnName.Index)
            {
                if (uciOption.IsChanged || !uciOption.IsDefault)
                    e.SubItem.Font = _olvBoldFont;
            }
            else if (e.ColumnIndex == _olvColumnValue.Index)
            {
                if (uciOption.IsChanged)
                    e.SubItem.ForeColor = _editedOptionColor;
            }
        }

        private void btnDefaults_Click(object sender, EventArgs e)
        {
            DefaultAll();

            // Redraws every row so the values and the bold or blue formatting reflect the new
            // pending values.
            olvOptions.RefreshObjects(_olvUciOptions);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetAll();

            olvOptions.RefreshObjects(_olvUciOptions);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the pending values before the dialog closes with OK.
            SaveAll();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the options, so all pending values are lost.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uciEngineOptions">The UCI engine options.</param>
        public FormEngineOptions(UciEngineOptions uciEngineOptions)
        {
            // Must run first, because olvOptions and the text boxes are created there.
            InitializeComponent();

            _olvColumnName = new OLVColumn();
            _olvColumnName.AspectName = "Name";
            _olvColumnName.IsEditable = false;
            _olvColumnName.Text = "Name";

            // Each column goes into both AllColumns, the list view's full column set, and Columns,
            // the columns actually shown.
            olvOptions.AllColumns.Add(_olvColumnName);
            olvOptions.Columns.Add(_olvColumnName);

            _olvColumnValue = new OLVColumn();
            // Binds the column to the Value property. The cell shows the pending or current value,
            // and edits are written back through its setter.
            _olvColumnValue.AspectName = "Value";
            _olvColumnValue.Text = "Value";

            olvOptions.AllColumns.Add(_olvColumnValue);
            olvOptions.Columns.Add(_olvColumnValue);

            var headerStyle = new HeaderFormatStyle();
            headerStyle.SetFont(new Font(olvOptions.Font, FontStyle.Bold));
            olvOptions.HeaderFormatStyle = headerStyle;

            _uciEngineOptions = uciEngineOptions;

            txtEngineName.Text = _uciEngineOptions.EngineName;
            txtEngineAuthor.Text = _uciEngineOptions.EngineAuthor;

            // Refits both columns on every form resize.
            SizeChanged += (s, e) => { RecalcLayout(); };

            // OLV
            olvOptions.ShowGroups = false;
            olvOptions.UseHotItem = true;
            olvOptions.UseTranslucentSelection = true;

            _olvColumnName.IsEditable = false;
            _olvColumnValue.IsEditable = true;

            // A single click starts editing. Setting CellEditUseWholeCell here overrides the
            // designer's false.
            olvOptions.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClickAlways;
            olvOptions.CellEditEnterChangesRows = true;
            olvOptions.CellEditUseWholeCell = true;
            olvOptions.CellEditStarting += new CellEditEventHandler(OnCellEditStarting);
            olvOptions.CellEditValidating += new CellEditEventHandler(OnCellEditValidating);
            olvOptions.CellEditFinished += new CellEditEventHandler(OnCellEditFinished);

            // FormatCell is raised only when UseCellFormatEvents is on.
            olvOptions.UseCellFormatEvents = true;
            olvOptions.FormatCell += new EventHandler<FormatCellEventArgs>(OnFormatCell);

            // Uses the same base font that _olvBoldFont was derived from.
            olvOptions.Font = _olvNormalFont;

            _olvUciOptions = new List<OlvUciOption>();

            foreach (var uciOption in _uciEngineOptions.ConfigurableOptions)
                _olvUciOptions.Add(new OlvUciOption(uciOption));

            // The list is loaded before RecalcLayout so the name column auto-sizes to the real
            // option names.
            olvOptions.SetObjects(_olvUciOptions);

            RecalcLayout();
        }
        #endregion
    }
}
