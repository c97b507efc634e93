/*
 * Extends the grid view with a status bar that takes BarItems and reports its total and used
 * widths.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using DevExpress.XtraBars;

    public interface IStatusBarGridView<TEntity> : IGridView<TEntity>
        where TEntity : class            
    {
        void AddBarItem(BarItem barItem);
        int GetWidthOfStatusBar();
        int GetUsedStatusBarWidth();
    }
}
