// Stand-in for DevExpress WinForms controls: DevExpress.XtraBars.Navigation (the accordion menu,
// shown as a TreeView whose item clicks raise the element's Click) and DevExpress.XtraBars.Docking2010
// (the document manager: MDI children listed as tabs over the parent form).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Touch, Hidden }
    public enum ShowFilterControl { Never, Always, Auto }
    public enum AccordionControlViewType { Standard, HamburgerMenu }
    public enum HeaderElementType { Text, Image, HeaderControl, ContextButtons }
    public enum AccordionItemFooterAlignment { Default, Far, Near }

    public class HeaderElementInfo
    {
        public HeaderElementInfo(HeaderElementType type) { Type = type; }
        public HeaderElementType Type { get; }
    }
    public class HeaderTemplateCollection : List<HeaderElementInfo>
    {
        public new void AddRange(IEnumerable<HeaderElementInfo> items) => base.AddRange(items);
    }

    public class AccordionControlElementCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public AccordionControlElement this[int i] => (AccordionControlElement)List[i];
        public int Add(AccordionControlElement e) { var r = List.Add(e); Changed?.Invoke(this, EventArgs.Empty); return r; }
        public void AddRange(AccordionControlElement[] es) { foreach (var e in es) Add(e); }
    }

    public class AccordionElementImageOptions : ImageOptions { }

    /// <summary>A group or item of the accordion; PerformClick raises Click as a click on it does.</summary>
    public class AccordionControlElement : Component
    {
        string text = string.Empty; bool visible = true, enabled = true;
        internal event EventHandler Changed;
        public AccordionControlElement() { Elements.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }
        public AccordionControlElement(ElementStyle style) : this() { Style = style; }
        public string Text { get => text; set { text = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Name { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public ElementStyle Style { get; set; }
        /// <summary>
        /// Expanded is read only when the tree is rebuilt, and setting it raises no change, so in
        /// this stub it does not open or close a group already shown, unlike DevExpress, where
        /// setting it expands or collapses the group at once.
        /// </summary>
        public bool Expanded { get; set; }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public AccordionElementImageOptions ImageOptions { get; } = new AccordionElementImageOptions();
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public HeaderTemplateCollection HeaderTemplate { get; } = new HeaderTemplateCollection();
        public AccordionItemFooterAlignment ControlFooterAlignment { get; set; }
        public bool VisibleInFooter { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Click;
        public void PerformClick() { if (enabled) Click?.Invoke(this, EventArgs.Empty); }
    }

    public class AccordionAppearanceStates
    {
        public AppearanceObject Default { get; } = new AppearanceObject();
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }
    public class AccordionControlAppearances
    {
        public AccordionAppearanceStates Group { get; } = new AccordionAppearanceStates();
        public AccordionAppearanceStates Item { get; } = new AccordionAppearanceStates();
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();
    }

    /// <summary>The side menu: groups and items in a TreeView; clicking an item raises its Click.</summary>
    public class AccordionControl : Control, ISupportInitialize
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, ShowLines = false };
        readonly TextBox filter = new TextBox { Dock = DockStyle.Top, Visible = false };
        bool initializing;
        public AccordionControl()
        {
            Controls.Add(tree);
            Controls.Add(filter);
            Elements.Changed += (s, e) => Rebuild();
            tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Left) (e.Node.Tag as AccordionControlElement)?.ClickIfItem(); };
            tree.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) (tree.SelectedNode?.Tag as AccordionControlElement)?.ClickIfItem(); };
            filter.TextChanged += (s, e) => Rebuild();
        }
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();
        public object Images { get; set; }
        public ScrollBarMode ScrollBarMode { get; set; }
        public ShowFilterControl ShowFilterControl { get => filter.Visible ? ShowFilterControl.Always : ShowFilterControl.Never; set => filter.Visible = value == ShowFilterControl.Always; }
        /// <summary>
        /// ViewType, like ScrollBarMode and Images, is only stored: this stub always draws a plain
        /// tree, while DevExpress draws a hamburger menu for HamburgerMenu.
        /// </summary>
        public AccordionControlViewType ViewType { get; set; }
        
        /// <summary>
        /// Assigning SelectedElement does nothing in this stub, unlike DevExpress, which selects
        /// the given element; reading it gives the element behind the tree's selected node.
        /// </summary>
        public AccordionControlElement SelectedElement { get => tree.SelectedNode?.Tag as AccordionControlElement; set { } }
        public void CollapseAll() => tree.CollapseAll();
        public void ExpandAll() => tree.ExpandAll();
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }

        void Rebuild()
        {
            if (initializing) return;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (AccordionControlElement e in Elements) Add(tree.Nodes, e);
            tree.EndUpdate();
        }

        void Add(TreeNodeCollection nodes, AccordionControlElement e)
        {
            if (!e.Visible) return;
            var f = filter.Text.Trim();
            if (e.Style == ElementStyle.Item && f.Length > 0 && e.Text.IndexOf(f, StringComparison.CurrentCultureIgnoreCase) < 0) return;
            var n = new TreeNode(e.Text) { Tag = e, ToolTipText = e.Hint, ForeColor = e.Enabled ? SystemColors.ControlText : SystemColors.GrayText };
            foreach (AccordionControlElement c in e.Elements) Add(n.Nodes, c);
            if (e.Style == ElementStyle.Group && f.Length > 0 && n.Nodes.Count == 0) return;
            nodes.Add(n);
            if (e.Expanded || f.Length > 0) n.Expand();
            e.Changed -= ElementChanged; e.Changed += ElementChanged;
        }
        void ElementChanged(object sender, EventArgs e) => Rebuild();
    }

    internal static class AccordionExtensions
    {
        internal static void ClickIfItem(this AccordionControlElement e) { if (e.Style == ElementStyle.Item || e.Elements.Count == 0) e.PerformClick(); }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(Views.BaseView view) { View = view; }
        public Views.BaseView View { get; }
    }
    public delegate void ViewEventHandler(object sender, ViewEventArgs e);

    public class ViewCollection : CollectionBase
    {
        public Views.BaseView this[int i] => (Views.BaseView)List[i];
        public int Add(Views.BaseView v) => List.Add(v);
        public void AddRange(Views.BaseView[] vs) { foreach (var v in vs) if (!List.Contains(v)) Add(v); }
    }

    /// <summary>Shows the MDI children of its parent form through its view (tabs).</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        Form mdiParent; Views.BaseView view;
        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }
        public Form MdiParent
        {
            get => mdiParent;
            set { mdiParent = value; if (value != null) { value.IsMdiContainer = true; view?.Attach(value); } }
        }
        public Views.BaseView View
        {
            get => view;
            set
            {
                if (view == value) return;
                ViewChanging?.Invoke(this, new ViewEventArgs(view));
                view = value;
                if (view != null) { view.Manager = this; if (mdiParent != null) view.Attach(mdiParent); }
                ViewChanged?.Invoke(this, new ViewEventArgs(view));
            }
        }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public event ViewEventHandler ViewChanging;
        public event ViewEventHandler ViewChanged;
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>Closes and activates the documents (MDI children) of a view.</summary>
    public class BaseViewController
    {
        readonly BaseView view;
        internal BaseViewController(BaseView view) { this.view = view; }
        public bool CloseAll()
        {
            var parent = view.Manager?.MdiParent;
            if (parent == null) return true;
            foreach (var f in parent.MdiChildren.ToList()) f.Close();
            return parent.MdiChildren.Length == 0;
        }
        public void Activate(Form form) => form.Activate();
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        protected BaseView() { Controller = new BaseViewController(this); }
        public DocumentManager Manager { get; internal set; }
        public BaseViewController Controller { get; }
        public Form ActiveDocument => Manager?.MdiParent?.ActiveMdiChild;
        internal virtual void Attach(Form parent) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class DocumentProperties
    {
        /// <summary>
        /// AllowFloat and AllowFloatOnDoubleClick are only stored: no tab in this stub can float,
        /// unlike DevExpress, where a tabbed document can be dragged out into a floating window.
        /// </summary>
        public bool AllowFloat { get; set; } = true;
        public bool AllowFloatOnDoubleClick { get; set; } = true;
        
        public bool ShowPinButton { get; set; }
    }

    /// <summary>One tab per MDI child across the top of the parent; clicking a tab activates its form.</summary>
    public class TabbedView : BaseView
    {
        ToolStrip tabs;
        public TabbedView() { }
        public TabbedView(IContainer container) { container?.Add(this); }
        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        internal override void Attach(Form parent)
        {
            if (tabs != null) return;
            tabs = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RightToLeft = parent.RightToLeft };
            parent.Controls.Add(tabs);
            parent.MdiChildActivate += (s, e) => Refresh(parent);
        }
        void Refresh(Form parent)
        {
            tabs.Items.Clear();
            foreach (var f in parent.MdiChildren)
            {
                var form = f;
                var b = new ToolStripButton(f.Text) { Checked = f == parent.ActiveMdiChild, CheckOnClick = false };
                b.Click += (s, e) => form.Activate();
                form.FormClosed -= Closed; form.FormClosed += Closed;
                tabs.Items.Add(b);
            }
            void Closed(object s, FormClosedEventArgs e) { if (!parent.IsDisposed) parent.BeginInvoke(new Action(() => Refresh(parent))); }
        }
    }
}
