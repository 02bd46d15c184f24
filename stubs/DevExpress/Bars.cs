// Stand-in for DevExpress WinForms controls: DevExpress.XtraBars. BarManager builds a MenuStrip
// from its bars; each bar item becomes a menu item whose click raises the item's ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarLinkUserDefines { None, Caption, Glyph, PaintStyle, Width, KeyTip }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public string Caption => Item.Caption;
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler Changed;
        public BarItemLink this[int i] => links[i];
        public int Count => links.Count;
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item, beginGroup); links.Add(l); Changed?.Invoke(this, EventArgs.Empty); return l; }
        public void Clear() { links.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => links.GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) { Item = item; }
        /// <summary>
        /// Only the item and BeginGroup are kept in this stub; DevExpress also applies the caption,
        /// visibility, width, glyph and paint style given here to the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool editable, int width, Image glyph, BarItemPaintStyle paintStyle) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : CollectionBase
    {
        internal BarItemLinkCollection Links;
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) { List.Add(i); Links.Add(i.Item, i.BeginGroup); } }
        public int Add(LinkPersistInfo info) { Links.Add(info.Item, info.BeginGroup); return List.Add(info); }
    }

    public class BarItemImageOptions : ImageOptions
    {
        public Image LargeImage { get; set; }
        
        public bool AllowGlyphSkinning { get; set; }
    }

    /// <summary>A command of a bar or menu; PerformClick raises ItemClick as a click does.</summary>
    public class BarItem : Component
    {
        string caption = string.Empty; bool enabled = true; BarItemVisibility visibility;
        internal event EventHandler Changed;
        public string Caption { get => caption; set { caption = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DefaultBoolean AllowDrawArrow { get; set; }
        public AppearanceObject ItemAppearance { get; } = new AppearanceObject();
        public BarItemAppearances ItemInMenuAppearance { get; } = new BarItemAppearances();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarManager Manager { get; internal set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { if (enabled) ItemClick?.Invoke(Manager ?? (object)this, new ItemClickEventArgs(this, null)); }
        internal virtual ToolStripItem CreateMenuItem()
        {
            // Only Never hides the item in this stub, while DevExpress also hides
            // OnlyInCustomizing items at runtime. PaintStyle and Alignment are ignored here but
            // applied by DevExpress.
            var mi = new ToolStripMenuItem(caption, ImageOptions.Image) { Enabled = enabled, Visible = visibility != BarItemVisibility.Never, ToolTipText = Hint };
            mi.Click += (s, e) => PerformClick();
            return mi;
        }
    }
    public class BarItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Disabled { get; } = new AppearanceObject(); }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// Both are plain properties here: clicking a Check-style button does not toggle Down, as
        /// it does in DevExpress.
        /// </summary>
        public bool Down { get; set; }
    }
    public class BarStaticItem : BarItem
    {
        public bool AutoSize { get; set; }
        public int Width { get; set; }
        internal override ToolStripItem CreateMenuItem()
        {
            var l = new ToolStripStatusLabel(Caption) { Visible = Visibility != BarItemVisibility.Never, ToolTipText = Hint, IsLink = true };
            l.Click += (s, e) => PerformClick();
            Changed += (s, e) => l.Text = Caption;
            return l;
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem() { LinksPersistInfo.Links = ItemLinks; }
        public BarSubItem(BarManager manager, string caption) : this() { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarMenuAppearance MenuAppearance { get; } = new BarMenuAppearance();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public event EventHandler Popup;
        internal override ToolStripItem CreateMenuItem()
        {
            var mi = (ToolStripMenuItem)base.CreateMenuItem();
            mi.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); Fill(mi); };
            Fill(mi);
            return mi;
        }
        protected virtual void Fill(ToolStripMenuItem mi)
        {
            mi.DropDownItems.Clear();
            foreach (var l in ItemLinks)
            {
                if (l.BeginGroup && mi.DropDownItems.Count > 0) mi.DropDownItems.Add(new ToolStripSeparator());
                mi.DropDownItems.Add(l.Item.CreateMenuItem());
            }
        }
    }
    public class BarMenuAppearance { public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject(); }

    /// <summary>A sub-menu listing skin names; choosing one sets the default look and feel's skin.</summary>
    public class SkinBarSubItem : BarSubItem
    {
        /// <summary>
        /// A fixed list in this stub; the DevExpress skin menu lists the skins registered in the
        /// application.
        /// </summary>
        internal static readonly string[] SkinNames = { "WXI", "Basic", "Bezier", "Office 2019 Colorful", "Office 2019 Black", "The Bezier", "DevExpress Style", "Visual Studio 2013 Light" };
        protected override void Fill(ToolStripMenuItem mi)
        {
            mi.DropDownItems.Clear();
            foreach (var n in SkinNames)
            {
                var name = n;
                var it = new ToolStripMenuItem(name) { Checked = UserLookAndFeel.Default.SkinName == name };
                it.Click += (s, e) => { UserLookAndFeel.Default.SetSkinStyle(name); UserLookAndFeel.Default.RaiseStyleChanged(); };
                mi.DropDownItems.Add(it);
            }
        }
    }
    public class SkinDropDownButtonItem : SkinBarSubItem { public bool ActAsDropDown { get; set; } public int LargeWidth { get; set; } public bool RememberLastCommand { get; set; } public BarButtonStyle ButtonStyle { get; set; } }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
        
    }

    public class Bar
    {
        public Bar() { LinksPersistInfo.Links = ItemLinks; }
        public Bar(BarManager manager, string name) : this() { BarName = name; Text = name; manager?.Bars.Add(this); }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible { get; set; } = true;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
    }

    public class Bars : CollectionBase
    {
        public Bar this[int i] => (Bar)List[i];
        public Bar this[string name] => List.Cast<Bar>().FirstOrDefault(b => b.BarName == name);
        public int Add(Bar b) => List.Add(b);
        public void AddRange(Bar[] bs) { foreach (var b in bs) Add(b); }
    }

    public class BarItems : CollectionBase
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public BarItem this[int i] => (BarItem)List[i];
        public int Add(BarItem it) { it.Manager = manager; return List.Contains(it) ? List.IndexOf(it) : List.Add(it); }
        public void AddRange(BarItem[] its) { foreach (var it in its) Add(it); }
    }

    /// <summary>The docking strip the designer reserves for bars; the main menu is placed in the top one.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : CollectionBase
    {
        public BarDockControl this[int i] => (BarDockControl)List[i];
        public int Add(BarDockControl c) => List.Add(c);
    }

    /// <summary>Holds the bars and items of a form and shows the main menu as a MenuStrip.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        Control form; MenuStrip strip; bool initializing;
        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        
        public Control Form
        {
            get => form;
            set { form = value; if (!initializing && form != null) Build(); }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageCollection Images { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; if (form != null) Build(); }
        public void CloseMenus() { if (strip != null) foreach (ToolStripItem i in strip.Items) (i as ToolStripMenuItem)?.HideDropDown(); }
        public void ForceInitialize() => Build();

        /// <summary>
        /// Only MainMenu, or the first bar when none is set, is shown, as one MenuStrip. DevExpress
        /// draws every visible bar docked by its DockStyle, StatusBar included, which this stub
        /// never shows.
        /// </summary>
        void Build()
        {
            var bar = MainMenu ?? (Bars.Count > 0 ? Bars[0] : null);
            if (bar == null) return;
            if (strip == null)
            {
                strip = new MenuStrip { Dock = DockStyle.Fill, RightToLeft = form.RightToLeft };
                var top = DockControls.Cast<BarDockControl>().FirstOrDefault(d => d.Dock == DockStyle.Top);
                if (top != null) top.Controls.Add(strip); else { strip.Dock = DockStyle.Top; form.Controls.Add(strip); }
                if (form is Form f && f.MainMenuStrip == null) f.MainMenuStrip = strip;
            }
            strip.Items.Clear();
            foreach (var l in bar.ItemLinks)
            {
                var mi = l.Item.CreateMenuItem();
                mi.Click += (s, e) => { };
                strip.Items.Add(mi);
            }
            foreach (BarItem it in Items) it.ItemClick += (s, e) => ItemClick?.Invoke(this, e);
        }
    }

    public class PopupMenu : Component
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public void AddItem(BarItem item) => ItemLinks.Add(item);
        public void ShowPopup(Point p)
        {
            menu.Items.Clear();
            foreach (var l in ItemLinks) menu.Items.Add(l.Item.CreateMenuItem());
            menu.Show(p);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, MacOffice, OfficeUniversal, TabletOffice }

    /// <summary>The ribbon of a form: holds items; its status bar shows them.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        public RibbonControl() { Manager = new DevExpress.XtraBars.BarManager(); }
        public DevExpress.XtraBars.BarManager Manager { get; }
        public DevExpress.XtraBars.BarItems Items => Manager.Items;
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public DevExpress.XtraBars.BarButtonItem ExpandCollapseItem { get; } = new DevExpress.XtraBars.BarButtonItem();
        public DevExpress.XtraBars.BarButtonItem SearchEditItem { get; } = new DevExpress.XtraBars.BarButtonItem();
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
        public RibbonControlStyle RibbonStyle { get; set; }
        
        
        
        /// <summary>
        /// Both are empty here, and the control paints nothing; the real RibbonControl draws its
        /// pages, groups and page headers.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A status strip showing the linked bar items; clicking one raises its ItemClick.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks.Changed += (s, e) => { Items.Clear(); foreach (var l in ItemLinks) Items.Add(l.Item.CreateMenuItem()); };
        }
        public RibbonControl Ribbon { get; set; }
        public DevExpress.XtraBars.BarItemLinkCollection ItemLinks { get; } = new DevExpress.XtraBars.BarItemLinkCollection();
    }

}

namespace DevExpress.XtraBars.Ribbon.Internal
{
    public class RepositoryItemRibbonSearchEdit : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit { }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
    }
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info, Form alertForm) { Info = info; AlertForm = alertForm; }
        public AlertInfo Info { get; }
        public Form AlertForm { get; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Shows a small caption-and-text window at a screen corner for a while; clicking it raises AlertClick.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public int AutoFormDelay { get; set; } = 7000;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public event AlertClickEventHandler AlertClick;
        public event EventHandler FormClosing;
        /// <summary>The alert windows open now.</summary>
        public List<Form> AlertFormList { get; } = new List<Form>();

        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        /// <summary>
        /// The image is dropped in this stub, while DevExpress shows it in the alert window.
        /// </summary>
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text));
        /// <summary>
        /// The alert is a plain tool window shown at once. AppearanceCaption,
        /// AppearanceHotTrackedText and ShowPinButton are never read here, although DevExpress uses
        /// them.
        /// </summary>
        public void Show(Form owner, AlertInfo info)
        {
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(320, 120), Text = info.Caption, RightToLeft = owner?.RightToLeft ?? RightToLeft.No };
            var l = new Label { Dock = DockStyle.Fill, Text = info.Text, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            if (AppearanceText.Font != null) l.Font = AppearanceText.Font;
            l.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, f));
            f.Controls.Add(l);
            var wa = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? wa.Left : wa.Right - f.Width,
                                   FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? wa.Top : wa.Bottom - f.Height);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Stop(); f.Close(); };
            f.FormClosed += (s, e) => { timer.Dispose(); AlertFormList.Remove(f); FormClosing?.Invoke(this, EventArgs.Empty); };
            AlertFormList.Add(f);
            f.Show();
            timer.Start();
        }
    }
}

namespace DevExpress.XtraSplashScreen
{

    /// <summary>Shows a splash or wait form: constructed with a parent form it shows at once and closes when the parent is shown.</summary>
    public class SplashScreenManager : Component
    {
        static Form current;
        readonly Form parent; readonly Type formType;
        public SplashScreenManager() { }
        public SplashScreenManager(Form parent, Type formType, bool useFadeIn, bool useFadeOut)
        {
            this.parent = parent; this.formType = formType;
            if (parent == null || formType == null) return;
            ShowForm(parent, formType, useFadeIn, useFadeOut, false);
            parent.Shown += (s, e) =>
            {
                if (ClosingDelay <= 0) { CloseForm(false); return; }
                var t = new Timer { Interval = ClosingDelay };
                t.Tick += (s2, e2) => { t.Stop(); t.Dispose(); CloseForm(false); };
                t.Start();
            };
        }
        public SplashScreenManager(Form parent, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened) : this(parent, formType, useFadeIn, useFadeOut) { }
        public int ClosingDelay { get; set; }
        public Type ActiveSplashFormTypeInfo => formType;
        public bool IsSplashFormVisible => current != null && !current.IsDisposed;
        public static SplashScreenManager Default { get; private set; }
        public static bool IsSplashFormVisibleStatic => current != null;

        public void ShowWaitForm() => ShowForm(parent, formType ?? typeof(DevExpress.XtraWaitForm.ProgressForm), false, false, false);
        public void CloseWaitForm() => CloseForm(false);
        public static void ShowForm(Type type) => ShowForm(null, type, false, false, false);
        public static void ShowForm(Form parent, Type type) => ShowForm(parent, type, false, false, false);
        /// <summary>
        /// The form is shown on the calling thread, with no fade. DevExpress runs splash and wait
        /// forms on a thread of their own and fades them when asked. throwExceptionIfAlreadyOpened
        /// is ignored: an open form is closed and replaced, where DevExpress throws when the
        /// argument is true.
        /// </summary>
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            CloseForm(false);
            current = (Form)Activator.CreateInstance(type);
            current.StartPosition = FormStartPosition.CenterScreen;
            current.ShowInTaskbar = false;
            current.Show();
            current.Refresh();
            if (Default == null || Default.formType != type) Default = new SplashScreenManager();
        }
        public static void CloseForm() => CloseForm(false);
        /// <summary>
        /// The argument is ignored here; DevExpress throws when it is true and no form is open.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (current != null && !current.IsDisposed) current.Close();
            current = null;
            Default = null;
        }
        public void SetWaitFormCaption(string caption) { if (current is DevExpress.XtraWaitForm.WaitForm w) w.SetCaption(caption); else if (current != null) current.Text = caption; }
        public void SetWaitFormDescription(string description) { if (current is DevExpress.XtraWaitForm.WaitForm w) w.SetDescription(description); current?.Refresh(); }
        public void SendCommand(Enum cmd, object arg) { if (current is DevExpress.XtraWaitForm.WaitForm w) w.ProcessCommand(cmd, arg); }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A wait form: a caption and a description the program updates while it works.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public virtual void SetCaption(string caption) => Text = caption;
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
    public class ProgressForm : WaitForm
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter, Text = "Please Wait" };
        readonly Label description = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Loading ..." };
        public ProgressForm() { FormBorderStyle = FormBorderStyle.None; ClientSize = new Size(260, 80); Controls.Add(description); Controls.Add(caption); }
        public override void SetCaption(string text) => caption.Text = text;
        public override void SetDescription(string text) => description.Text = text;
    }
}
