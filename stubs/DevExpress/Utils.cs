// Stand-in for DevExpress WinForms controls: DevExpress.Utils (appearances, formats, images,
// tool tips) and the namespaces the callers name only in using lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum GroupStyle { Default, Standard, Light, Title, Card }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
        public IFormatProvider Format { get; set; }

        /// <summary>Formats a value the way a cell shows it.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            try
            {
                return FormatString.Contains("{0") ? string.Format(Format, FormatString, value)
                    : string.Format(Format, "{0:" + FormatString + "}", value);
            }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Font and colours of a painted element; owners listen to Changed and apply them.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor, backColor2, borderColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = true; OnChanged(); } }
        public FontStyle FontStyleDelta { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = true; OnChanged(); } }
        public Image Image { get; set; }
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Applies the set font and colours to a control.</summary>
        internal void ApplyTo(Control c)
        {
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty && backColor.A == 255) c.BackColor = backColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut() { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static KeyShortcut Empty => new KeyShortcut();
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(EventArgs e) => e as DXMouseEventArgs
            ?? (e is MouseEventArgs m ? new DXMouseEventArgs(m.Button, m.Clicks, m.X, m.Y, m.Delta) : new DXMouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
    }

    /// <summary>An image list the designers fill from resources.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        /// <summary>
        /// ImageStream is stored but never read in this stub, so Images stays empty unless filled
        /// directly, unlike DevExpress, which loads the collection's images from this stream.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageList Images { get; } = new ImageList();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public void BeginInit() { }
        public void EndInit() { }
    }
    [Serializable] public class ImageCollectionStreamer { }

    /// <summary>The images of an ImageCollection with their key names.</summary>
    public class ImageList : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) => keys[index] = name;
        public string GetKeyName(int index) => keys.TryGetValue(index, out var n) ? n : string.Empty;
        public Image this[string key] { get { foreach (var kv in keys) if (kv.Value == key && kv.Key < Count) return this[kv.Key]; return null; } }
    }

    /// <summary>Shows tool tips through a WinForms ToolTip.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void SetToolTip(Control c, string text) => tip.SetToolTip(c, text);
        public void ShowHint(string text, Control c) => tip.Show(text, c);
        /// <summary>
        /// HideHint does nothing in this stub, so a hint shown by ShowHint stays until the WinForms
        /// ToolTip hides it, unlike DevExpress, which hides the current hint.
        /// </summary>
        public void HideHint() { }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public ContentAlignment Alignment { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image kept as its bytes; the stand-in draws no vector images.</summary>
    [Serializable]
    public class SvgImage
    {
        public SvgImage() { }
        public SvgImage(System.IO.Stream stream) { }
        /// <summary>
        /// The path is ignored here, and the stream constructor ignores its stream, so every
        /// SvgImage in this stub is empty, unlike DevExpress, which reads the SVG content.
        /// </summary>
        public static SvgImage FromFile(string path) => new SvgImage();
        public static SvgImage FromStream(System.IO.Stream stream) => new SvgImage(stream);
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}
namespace DevExpress.Data.Filtering { public class CriteriaOperator { public static CriteriaOperator Parse(string s) => new CriteriaOperator { Text = s }; public string Text { get; private set; } public override string ToString() => Text; } }
namespace DevExpress.Data.Mask
{
    public class MaskManager { }
    public class SimpleMaskManager : MaskManager { }
    public class NumericMaskManager : MaskManager { }
}
namespace DevExpress.DataAccess.Excel { public class ExcelDataSource { } }
namespace DevExpress.DataAccess.Json { public class JsonDataSource { } }
namespace DevExpress.XtraEditors.Mask { public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Regular, Simple, Custom, TimeSpan } }
namespace DevExpress.XtraEditors.TextEditController { public class TextEditControllerInfo { } }
namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }
    /// <summary>Shows editor errors through a WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider provider = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { container?.Add(this); }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public void SetError(Control c, string text) => provider.SetError(c, text);
        /// <summary>
        /// The ErrorType argument is ignored in this stub, so every error shows the same icon,
        /// unlike DevExpress, which picks the icon by error type.
        /// </summary>
        public void SetError(Control c, string text, ErrorType type) => provider.SetError(c, text);
        public string GetError(Control c) => provider.GetError(c);
        public void ClearErrors() => provider.Clear();
        /// <summary>
        /// HasErrors is always false in this stub, even after SetError, unlike DevExpress, which
        /// reports whether any error is set.
        /// </summary>
        public bool HasErrors => false;
    }
}
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "WXI";
        public string ActiveSkinName => SkinName;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        
        /// <summary>
        /// SetSkinStyle changes only the name in this stub and never raises StyleChanged, unlike
        /// DevExpress, which notifies listeners of the new skin.
        /// </summary>
        public void SetSkinStyle(string skinName) => SkinName = skinName;
        public event EventHandler StyleChanged;
        internal void RaiseStyleChanged() => StyleChanged?.Invoke(this, EventArgs.Empty);
    }
    /// <summary>The application-wide look; its skin name is kept in UserLookAndFeel.Default.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        /// <summary>
        /// EnableFormSkins and EnableMdiFormSkins have empty bodies in this stub, so form title
        /// bars keep the system look, unlike DevExpress, which paints them with the active skin.
        /// </summary>
        public static void EnableFormSkins() { }
        public static void EnableMdiFormSkins() { }
    }
}
namespace DevExpress.Skins.XtraForm
{
    /// <summary>Paints the caption of an XtraForm; the stand-in keeps the form's own caption.</summary>
    public class FormPainter
    {
        public FormPainter(Control owner, DevExpress.Skins.ISkinProvider provider) { Owner = owner; }
        public Control Owner { get; }
        protected virtual void DrawText(DevExpress.Utils.Drawing.GraphicsCache cache) { }
        protected virtual void DrawBackground(DevExpress.Utils.Drawing.GraphicsCache cache) { }
    }
}
namespace DevExpress.Skins { public interface ISkinProvider { string SkinName { get; } } }
namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; }
    }
}
