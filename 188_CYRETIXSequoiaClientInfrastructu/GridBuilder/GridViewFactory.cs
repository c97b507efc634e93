/*
 * Creates a new grid view, makes it the main view of the supplied grid control, and gives that
 * control fixed layout values before returning the view.
 */
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    internal class GridViewFactory
    {
        public static GridView BuildUpGridViewControl(GridControl gridControl1)
        {
            var gridView1 = new GridView();
            ((ISupportInitialize)(gridControl1)).BeginInit();
            ((ISupportInitialize)(gridView1)).BeginInit();
            gridControl1.EmbeddedNavigator.Name = "";
            gridControl1.Location = new System.Drawing.Point(91, 169);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(210, 200);
            gridControl1.TabIndex = 1;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            // Sets the view's link back to its control, completing the pairing begun by MainView
            // and ViewCollection.
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            ((ISupportInitialize)(gridControl1)).EndInit();
            ((ISupportInitialize)(gridView1)).EndInit();
            return gridView1;
        }
    }
}
