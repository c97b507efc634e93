// Stand-in for DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode (DevExpress grid): when a view shows its filter panel
// (this stand-in's grid has no filter panel, so every mode shows none).
namespace DevExpress.XtraGrid.Views.Base {
  public enum ShowFilterPanelMode { Default, ShowAlways, Never }
}
