// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (DevExpress banded grid views): a banded view is a grid view whose columns are
// grouped under bands (column headers over column headers); here the bands hold their columns and the grid shows the columns as
// a plain grid view does (band headers are not drawn).
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid {
  public class OptionsBand {
    public bool AllowMove { get; set; } = true;
    public bool AllowSize { get; set; } = true;
    public bool FixedWidth { get; set; }
  }

  /// <summary>A band: a header over the columns it holds.</summary>
  public class GridBand {
    public GridBand() { Columns = new GridBandColumnCollection(this); }
    public string Caption { get; set; }
    public string Name { get; set; }
    public int Width { get; set; } = 75;
    public bool Visible { get; set; } = true;
    public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    public OptionsBand OptionsBand { get; } = new OptionsBand();
    public GridBandColumnCollection Columns { get; private set; }
    public BandedGridView View { get; internal set; }
  }

  /// <summary>The columns of a band; adding one makes the band its owner.</summary>
  public class GridBandColumnCollection : Collection<BandedGridColumn> {
    readonly GridBand band;
    public GridBandColumnCollection(GridBand band) { this.band = band; }
    protected override void InsertItem(int index, BandedGridColumn item) { item.OwnerBand = band; base.InsertItem(index, item); }
    protected override void RemoveItem(int index) { this[index].OwnerBand = null; base.RemoveItem(index); }
  }

  public class GridBandCollection : Collection<GridBand> {
    readonly BandedGridView view;
    public GridBandCollection(BandedGridView view) { this.view = view; }
    public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
    protected override void InsertItem(int index, GridBand item) { item.View = view; base.InsertItem(index, item); }
  }

  public class BandedGridColumn : GridColumn {
    /// <summary>The band that holds the column.</summary>
    public GridBand OwnerBand { get; internal set; }
  }

  public class BandedGridOptionsCustomization : GridOptionsCustomization {
    public bool AllowBandMoving { get; set; } = true;
    public bool AllowBandResizing { get; set; } = true;
    public bool ShowBandsInCustomizationForm { get; set; } = true;
  }

  public class BandedGridView : GridView {
    public BandedGridView() { Bands = new GridBandCollection(this); }
    public BandedGridView(GridControl grid) : base(grid) { Bands = new GridBandCollection(this); }
    public GridBandCollection Bands { get; private set; }
    public new BandedGridOptionsCustomization OptionsCustomization { get; } = new BandedGridOptionsCustomization();
  }

  public class AdvBandedGridOptionsNavigation : GridOptionsNavigation {
    /// <summary>Up/down keys move between the column rows of a band before moving to the next record.</summary>
    public bool UseAdvVertNavigation { get; set; } = true;
  }

  /// <summary>A banded view whose bands may hold columns in several rows.</summary>
  public class AdvBandedGridView : BandedGridView {
    public AdvBandedGridView() { }
    public AdvBandedGridView(GridControl grid) : base(grid) { }
    public new AdvBandedGridOptionsNavigation OptionsNavigation { get; } = new AdvBandedGridOptionsNavigation();
  }
}

namespace DevExpress.XtraGrid.Views.Base {
  public class FocusedColumnChangedEventArgs : System.EventArgs {
    public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
    public GridColumn PrevFocusedColumn { get; private set; }
    public GridColumn FocusedColumn { get; private set; }
  }
  public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

  /// <summary>Raised before a cell is drawn; a handler that sets Handled draws the cell itself (or leaves it empty).</summary>
  public class RowCellCustomDrawEventArgs : System.EventArgs {
    public RowCellCustomDrawEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, int rowHandle, GridColumn column, object cellValue, string displayText) {
      Graphics = graphics; Bounds = bounds; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
    }
    public System.Drawing.Graphics Graphics { get; private set; }
    public System.Drawing.Rectangle Bounds { get; private set; }
    public int RowHandle { get; private set; }
    public GridColumn Column { get; private set; }
    public object CellValue { get; private set; }
    public string DisplayText { get; set; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public bool Handled { get; set; }
  }
  public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid {
  /// <summary>Raised before the view's context menu shows (the newer form of ShowGridMenu).</summary>
  public class PopupMenuShowingEventArgs : GridMenuEventArgs {
    public PopupMenuShowingEventArgs(GridMenuType menuType, DevExpress.XtraGrid.Menu.GridViewMenu menu, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo) : base(menuType, menu, hitInfo) { }
  }
  public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}

namespace DevExpress.Utils {
  /// <summary>The tooltip to show for an object of a control: its id and text.</summary>
  public class ToolTipControlInfo {
    public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
    public object Object { get; private set; }
    public string Text { get; set; }
  }

  /// <summary>Asks the handlers for the tooltip of what is under the mouse in the control.</summary>
  public class ToolTipControllerGetActiveObjectInfoEventArgs : System.EventArgs {
    public ToolTipControllerGetActiveObjectInfoEventArgs(System.Windows.Forms.Control control, System.Drawing.Point controlMousePosition, ToolTipControlInfo info) {
      SelectedControl = control; ControlMousePosition = controlMousePosition; Info = info;
    }
    public System.Windows.Forms.Control SelectedControl { get; private set; }
    public System.Drawing.Point ControlMousePosition { get; private set; }
    public ToolTipControlInfo Info { get; set; }
  }
  public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);
}
