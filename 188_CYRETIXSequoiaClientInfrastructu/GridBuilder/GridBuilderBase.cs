using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.XtraGrid.Views.Grid;
using FensaFen.UI.WinForms.DevExpressControls;
using Microsoft.Practices.Composite.Logging;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    /// <summary>
    /// Creates Grid Controls and Grid View Columns
    /// </summary>
    public abstract class GridBuilderBase : IGridBuilder
    {
        /// <summary>
        /// will be overriden by specific implementations to create the grid columns
        /// </summary>
        protected abstract void ConfigureColumns();

        /// <summary>
        /// will be overriden by specific implementations to set specific grid properties
        /// </summary>
        protected abstract void ConfigureGridSettings();

        /// <summary>
        /// The grid view adapter that this builder configures.
        /// </summary>
        public IGridViewAdapter GridViewAdapter { get; private set; }

        /// <summary>
        /// If not null indicates that this grid builder has a child grid.
        /// </summary>
        protected ChildBuilderSettings ChildGridSettings { get; set; }

        public ILoggerFacade Logger { get; set; }

        public void Build(IGridViewAdapter gridViewAdapter)
        {
            BuildMainGrid(gridViewAdapter);
            if (ChildGridSettings != null)
            {
                BuildChildGrid(gridViewAdapter);
            }
        }

        private void BuildMainGrid(IGridViewAdapter gridViewAdapter)
        {
            ApplyGridSettings(this, gridViewAdapter);
        }

        private void BuildChildGrid(IGridViewAdapter gridViewAdapter)
        {
            GridView childView;
            try
            {
                childView = gridViewAdapter.BindingManager.AddRelationView(ChildGridSettings.DisplayName,
                                                                           ChildGridSettings.LinkProperty);
                // This handles the child grid's view changed event to ensure that the focused item in the parent grid is synchronised.
                childView.GridControl.FocusedViewChanged += ChildGridViewSyncManager.DetailGridFocusedViewChanged;
            }
            catch (ArgumentException e)
            {
                if (e.Message.Contains(ChildGridSettings.LinkProperty))
                {
                    if (Logger != null)
                    {
                        Logger.Log(
                            string.Format(Resources.NestedGridBindingErrorText, ChildGridSettings.LinkProperty,
                                          ChildGridSettings.GridBuilder.GetType().Name), Category.Exception,
                            Priority.High);
                    }
                    return;
                }
                throw;
            }

            gridViewAdapter.BindingManager = new XtraGridBindingManager(childView, ChildGridSettings.BuilderType);
            ApplyGridSettings(ChildGridSettings.GridBuilder, gridViewAdapter);
        }

        private static void ApplyGridSettings(GridBuilderBase gridBuilder, IGridViewAdapter gridViewAdapter)
        {
            gridBuilder.GridViewAdapter = gridViewAdapter;
            gridBuilder.ConfigureGridSettings();
            gridBuilder.GridViewAdapter.ReadUserSettings();
            gridBuilder.ConfigureColumns();
            gridBuilder.GridViewAdapter.ConfigureGridView();
        }
    }
}
