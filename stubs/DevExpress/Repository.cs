// Stand-in for DevExpress WinForms controls: DevExpress.XtraEditors.Repository, the editor
// settings ("Properties") shared by standalone editors and grid columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Control Owner { get; set; }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = string.Empty;
        public bool ReadOnly
        {
            get => readOnly;
            set
            {
                readOnly = value;
                if (Owner is DevExpress.XtraEditors.BaseEdit t) t.ReadOnly = value;
                else if (Owner is CheckBox c) c.AutoCheck = !value;
            }
        }
        public bool AllowFocused { get; set; } = true;
        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyUp(object sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);
        internal void RaiseDoubleClick(object sender, EventArgs e) => DoubleClick?.Invoke(sender, e);
        internal void RaiseEnter(object sender, EventArgs e) => Enter?.Invoke(sender, e);
        internal void RaiseLeave(object sender, EventArgs e) => Leave?.Invoke(sender, e);
        /// <summary>
        /// BeginInit and EndInit have empty bodies in this stub, so nothing is held back during
        /// initialization, unlike DevExpress, which defers change notifications between them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void ForceInitialize() { }
    }

    public class MaskProperties
    {
        public DevExpress.XtraEditors.Mask.MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
        
        
        public System.Globalization.CultureInfo Culture { get; set; }
        public DefaultBoolean AutoComplete { get; set; }
    }

    /// <summary>Mask settings set by name; a numeric mask manager makes the editor numeric.</summary>
    public class MaskSettings
    {
        readonly RepositoryItemTextEdit owner;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal MaskSettings(RepositoryItemTextEdit owner) { this.owner = owner; }
        public Type MaskManagerType { get; set; }
        public void Set(string name, object value)
        {
            values[name] = value;
            if (name == "MaskManagerType") MaskManagerType = value as Type;
            if (name == "MaskManagerType" && (Type)value == typeof(DevExpress.Data.Mask.NumericMaskManager)) owner.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            if (name == "MaskManagerType" && (Type)value == typeof(DevExpress.Data.Mask.SimpleMaskManager)) owner.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            if (name == "mask") owner.Mask.EditMask = Convert.ToString(value);
        }
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;
        /// <summary>
        /// The callback is never invoked in this stub, so settings passed through Configure are
        /// dropped, unlike DevExpress, which runs it on a new options object of type T and applies
        /// the resulting mask.
        /// </summary>
        public void Configure<T>(Action<T> cfg) where T : new() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; bool hideSelection = true; bool password; char passwordChar; CharacterCasing casing;
        public RepositoryItemTextEdit() { MaskSettings = new MaskSettings(this); }
        TextBox Box => (Owner as DevExpress.XtraEditors.BaseEdit)?.Box;
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; }
        public bool UseMaskAsDisplayFormat { get => Mask.UseMaskAsDisplayFormat; set => Mask.UseMaskAsDisplayFormat = value; }
        public int MaxLength { get => maxLength; set { maxLength = value; if (Box != null) Box.MaxLength = value == 0 ? 32767 : value; } }
        public bool HideSelection { get => hideSelection; set { hideSelection = value; if (Box != null) Box.HideSelection = value; } }
        public bool UseSystemPasswordChar { get => password; set { password = value; if (Box != null) Box.UseSystemPasswordChar = value; } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; if (Box != null) Box.PasswordChar = value; } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; if (Box != null) Box.CharacterCasing = value; } }
        public string NullValuePrompt { get; set; }
        
        public DefaultBoolean AllowNullInput { get; set; }
        public ImageOptions ContextImageOptions { get; } = new ImageOptions();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; }
        public bool WordWrap { get; set; } = true;
        public MemoAdvancedModeOptions AdvancedModeOptions { get; } = new MemoAdvancedModeOptions();
    }
    public class MemoAdvancedModeOptions { public string Label { get; set; }  }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; if (Owner is DevExpress.XtraEditors.BaseEdit t) t.ReadOnly = value != TextEditStyles.Standard || ReadOnly; } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public PopupCloseMode CloseUpKey { get; set; }
        
        public bool PopupSizeable { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool AutoComplete { get; set; } = true;
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    /// <summary>The data source, value and display members of a lookup, with row lookups over them.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource; string valueMember = string.Empty, displayMember = string.Empty;
        internal event EventHandler DataChanged;
        public object DataSource { get => dataSource; set { dataSource = value; DataChanged?.Invoke(this, EventArgs.Empty); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? string.Empty; DataChanged?.Invoke(this, EventArgs.Empty); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? string.Empty; DataChanged?.Invoke(this, EventArgs.Empty); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public SearchMode SearchMode { get; set; }
        public BestFitMode BestFitMode { get; set; }
        

        internal IList Rows() => dataSource == null ? new object[0] : ListBindingHelper.GetList(dataSource, null) as IList ?? new object[0];
        internal static object GetField(object row, string field)
        {
            if (string.IsNullOrEmpty(field)) return row;
            if (row is DataRowView v) return v.Row.Table.Columns.Contains(field) ? v[field] : null;
            if (row is DataRow r) return r.Table.Columns.Contains(field) ? r[field] : null;
            return TypeDescriptor.GetProperties(row)[field]?.GetValue(row);
        }
        internal object GetValue(object row) => GetField(row, valueMember);
        internal object GetDisplay(object row) => GetField(row, string.IsNullOrEmpty(displayMember) ? valueMember : displayMember);
        internal object FindRowByValue(object value)
        {
            if (value == null || value is DBNull) return null;
            foreach (var r in Rows()) { var v = GetValue(r); if (Equals(v, value) || (v != null && !(v is DBNull) && v.ToString() == value.ToString())) return r; }
            return null;
        }
        internal object FindRowByDisplay(string text)
        {
            foreach (var r in Rows()) if (Convert.ToString(GetDisplay(r)) == text) return r;
            return null;
        }
        /// <summary>The display text of a value, as the grid shows a lookup column.</summary>
        public string GetDisplayText(object value) { var r = FindRowByValue(value); return r == null ? string.Empty : Convert.ToString(GetDisplay(r)); }
        public object GetDataSourceRowByKeyValue(object value) => FindRowByValue(value);
        public object GetDataSourceValue(string fieldName, int rowIndex) { var rows = Rows(); return rowIndex >= 0 && rowIndex < rows.Count ? GetField(rows[rowIndex], fieldName) : null; }
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(dataSource)) Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }
    }


    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; if (Owner != null) Owner.Text = value; } }
        
        public HorzAlignment GlyphAlignment { get; set; }
        
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode = PictureSizeMode.Clip;
        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set
            {
                sizeMode = value;
                if (Owner is PictureBox p) p.SizeMode = value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
            }
        }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
    }


    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int i] => (RepositoryItem)List[i];
        public int Add(RepositoryItem it) => List.Add(it);
        public void AddRange(RepositoryItem[] its) { foreach (var it in its) Add(it); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
}
