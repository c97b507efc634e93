// Stand-in for DevExpress.XtraTab (DevExpress tab control): the WinForms TabControl, with DevExpress's page-changed
// and close-button events (a tab page's close button is its header's middle click here).
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab {
  public class XtraTabPage : TabPage {
    public DefaultBoolean ShowCloseButton { get; set; } = DefaultBoolean.Default;
    bool pageVisible = true;
    TabControl hiddenFrom;
    int hiddenIndex;
    /// <summary>False takes the page (and its header) out of its tab control; true puts it back where it stood (for 141).</summary>
    public bool PageVisible {
      get { return pageVisible; }
      set {
        if (pageVisible == value) return;
        pageVisible = value;
        var owner = Parent as TabControl;
        if (!value && owner != null) { hiddenFrom = owner; hiddenIndex = owner.TabPages.IndexOf(this); owner.TabPages.Remove(this); }
        else if (value && hiddenFrom != null) { hiddenFrom.TabPages.Insert(Math.Min(hiddenIndex, hiddenFrom.TabPages.Count), this); hiddenFrom = null; }
      }
    }
  }

  public class TabPageChangedEventArgs : EventArgs {
    public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
    public XtraTabPage PrevPage { get; private set; }
    public XtraTabPage Page { get; private set; }
  }
  public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

  /// <summary>Raised before another page is selected; Cancel keeps the previous page.</summary>
  public class TabPageChangingEventArgs : TabPageChangedEventArgs {
    public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
    public bool Cancel { get; set; }
  }
  public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

  /// <summary>The pages of an XtraTabControl; Add(text) makes and returns an XtraTabPage.</summary>
  public class XtraTabPageCollection : TabControl.TabPageCollection, System.Collections.Generic.IEnumerable<XtraTabPage> {
    public XtraTabPageCollection(XtraTabControl owner) : base(owner) { }
    public XtraTabPage Add() { return Add(string.Empty); }
    System.Collections.Generic.IEnumerator<XtraTabPage> System.Collections.Generic.IEnumerable<XtraTabPage>.GetEnumerator() {
      foreach (var page in this) { var xtraPage = page as XtraTabPage; if (xtraPage != null) yield return xtraPage; }
    }
    public new XtraTabPage Add(string text) {
      var page = new XtraTabPage { Text = text };
      Add(page);
      return page;
    }
  }

  public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }

  /// <summary>The scroll/close buttons of a tab control's header (010's air export consolidation editor hides them).</summary>
  [System.Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
  public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }

  public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize {
    private XtraTabPage m_Selected;

    public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
    /// <summary>The header's buttons and when they show; the WinForms tabs show their own scroll arrows when needed.</summary>
    public TabButtons HeaderButtons { get; set; } = TabButtons.Default;
    public TabButtonShowMode HeaderButtonsShowMode { get; set; }
    /// <summary>The name of the paint style of the headers ("Flat", ...); the WinForms tabs draw their own way.</summary>
    public string PaintStyleName { get; set; }
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStylePage { get; set; }
    public DevExpress.Utils.DefaultBoolean ShowHeaderFocus { get; set; }

    /// <summary>What lies at the point (client coordinates): a page header, or nothing.</summary>
    public ViewInfo.XtraTabHitInfo CalcHitInfo(System.Drawing.Point point) {
      var info = new ViewInfo.XtraTabHitInfo();
      for (int i = 0; i < TabPages.Count; i++) {
        if (GetTabRect(i).Contains(point)) { info.HitTest = ViewInfo.XtraTabHitTest.PageHeader; info.Page = TabPages[i] as XtraTabPage; }
      }
      return info;
    }

    /// <summary>False hides the page headers (the pages are then chosen from code).</summary>
    public DefaultBoolean ShowTabHeader {
      get { return base.Appearance == TabAppearance.FlatButtons && ItemSize.Height <= 1 ? DefaultBoolean.False : DefaultBoolean.Default; }
      set {
        if (value != DefaultBoolean.False) return;
        base.Appearance = TabAppearance.FlatButtons; ItemSize = new System.Drawing.Size(0, 1); SizeMode = TabSizeMode.Fixed;
      }
    }

    /// <summary>The control's DevExpress appearance (held only, for 141); the WinForms tab appearance is base.Appearance.</summary>
    public new AppearanceObject Appearance { get; } = new AppearanceObject();

    void System.ComponentModel.ISupportInitialize.BeginInit() { }
    void System.ComponentModel.ISupportInitialize.EndInit() { }
    /// <summary>Called by designer code around the control's setup (for 129); nothing to defer here.</summary>
    public void BeginInit() { }
    public void EndInit() { }

    /// <summary>Raised once each time another page (or none) becomes the selected one.</summary>
    public event TabPageChangedEventHandler SelectedPageChanged;
    public event EventHandler CloseButtonClick;
    public event TabPageChangingEventHandler SelectedPageChanging;

    private XtraTabPageCollection m_Pages;
    public new XtraTabPageCollection TabPages { get { return m_Pages ?? (m_Pages = new XtraTabPageCollection(this)); } }

    protected override void OnSelecting(TabControlCancelEventArgs e) {
      base.OnSelecting(e);
      if (e.Cancel || SelectedPageChanging == null || m_Selected == null) return;
      var args = new TabPageChangingEventArgs(m_Selected, e.TabPage as XtraTabPage);
      SelectedPageChanging(this, args);
      e.Cancel = args.Cancel;
    }

    public XtraTabPage SelectedTabPage {
      get { return SelectedTab as XtraTabPage; }
      set { SelectedTab = value; OnSelectedPageMaybeChanged(); }
    }

    public int SelectedTabPageIndex {
      get { return SelectedIndex; }
      set { SelectedIndex = value; OnSelectedPageMaybeChanged(); }
    }

    protected override void OnSelectedIndexChanged(EventArgs e) {
      base.OnSelectedIndexChanged(e);
      OnSelectedPageMaybeChanged();
    }

    protected override void OnControlRemoved(ControlEventArgs e) {
      base.OnControlRemoved(e);
      OnSelectedPageMaybeChanged();
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);
      if (e.Button != MouseButtons.Middle) return;
      for (int i = 0; i < TabPages.Count; i++) {
        var page = TabPages[i] as XtraTabPage;
        if (page != null && page.ShowCloseButton == DefaultBoolean.True && GetTabRect(i).Contains(e.Location)) CloseButtonClick?.Invoke(this, EventArgs.Empty);
      }
    }

    private void OnSelectedPageMaybeChanged() {
      var page = SelectedTabPage;
      if (page == m_Selected) return;
      var previous = m_Selected;
      m_Selected = page;
      SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
    }
  }
}

namespace DevExpress.XtraTab.ViewInfo {
  public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }
  public class XtraTabHitInfo {
    public XtraTabHitTest HitTest { get; set; }
    public XtraTabPage Page { get; set; }
  }
}
