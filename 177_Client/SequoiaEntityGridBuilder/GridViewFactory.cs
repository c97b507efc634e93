/*
 * Creates a DevExpress GridView and connects it to the supplied GridControl as its main view, in
 * the style of designer-generated setup. Both components are wrapped in BeginInit/EndInit so that
 * the property changes are applied together, and the control is also given a fixed name, position,
 * size and tab index.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// The grid view factory.
    /// </summary>
    internal class GridViewFactory
    {
        #region Public Methods and Operators

        /// <summary>
        /// The build up grid view control.
        /// </summary>
        /// <param name="gridControl1">
        /// The grid control 1.
        /// </param>
        /// <returns>
        /// The <see cref="GridView"/>.
        /// </returns>
        public static GridView BuildUpGridViewControl(GridControl gridControl1)
        {
            var gridview = new GridView();

            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridview).BeginInit();

            // 
            // embeddedNavigator1
            // 
            gridControl1.EmbeddedNavigator.Name = string.Empty;
            // These values overwrite any layout the caller already set on the control.
            gridControl1.Location = new System.Drawing.Point(91, 169);
            gridControl1.MainView = gridview;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(210, 200);
            gridControl1.TabIndex = 1;
            // AddRange appends, so calling this twice on one control leaves two views in its
            // collection.
            gridControl1.ViewCollection.AddRange(new BaseView[] { gridview });

            // 
            // gridView1
            // 
            gridview.GridControl = gridControl1;
            gridview.Name = "gridView1";

            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridview).EndInit();

            // The view is returned already linked to the control.
            return gridview;
        }

        #endregion
    }
}
