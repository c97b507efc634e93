/*
 * Base class for grid builders. Build configures the main grid and, when ChildGridSettings is set,
 * adds a relation view and configures it with the child builder. Both passes go through
 * ApplyGridSettings, which assigns the adapter and then runs ConfigureGridSettings,
 * ReadUserSettings, ConfigureColumns and ConfigureGridView in that order. The same adapter
 * instance serves both passes. Before the child pass, its BindingManager is replaced with one
 * bound to the child view.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using DevExpress.XtraGrid.Views.Grid;
using FensaFen.UI.WinForms.DevExpressControls;
using Microsoft.Practices.Composite.Logging;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder {
	public abstract class SequoiaEntityGridBuilderBase : ISequoiaEntityGridBuilder {
		public ISequoiaEntityGridViewAdapter GridViewAdapter { get; private set; }

		protected ChildBuilderSettings ChildGridSettings { get; set; }
		public ILoggerFacade Logger { get; set; }

		#region ISequoiaEntityGridBuilder Members

		public void Build(ISequoiaEntityGridViewAdapter gridViewAdapter) {
			BuildMainGrid(gridViewAdapter);
			if (ChildGridSettings != null) {
				BuildChildGrid(gridViewAdapter);
			}
		}

		#endregion

		private void BuildMainGrid(ISequoiaEntityGridViewAdapter gridViewAdapter) {
			ApplyGridSettings(this, gridViewAdapter);
		}

		private void BuildChildGrid(ISequoiaEntityGridViewAdapter gridViewAdapter) {
			GridView childView;
			try 
			{
				childView = gridViewAdapter.BindingManager.AddRelationView(ChildGridSettings.DisplayName, ChildGridSettings.LinkProperty);
				childView.GridControl.FocusedViewChanged += ChildGridViewSyncManager.DetailGridFocusedViewChanged;
			}
			catch (ArgumentException argEx)
			{
				// Only an ArgumentException whose message names the link property counts as a
				// missing relation. It is logged when a Logger is set, and the child grid is then
				// skipped. Any other ArgumentException is rethrown.
				if (argEx.Message.Contains(ChildGridSettings.LinkProperty))
				{
					if (Logger != null)
					{
						Logger.Log(string.Format(Resources.NestedGridBindingErrorText, ChildGridSettings.LinkProperty, ChildGridSettings.GridBuilder.GetType().Name),
							Category.Exception, Priority.High);
					}
					return;
				}
				throw;
			}
			gridViewAdapter.BindingManager = new XtraGridBindingManager(childView, ChildGridSettings.BuilderType);
			ApplyGridSettings(ChildGridSettings.GridBuilder, gridViewAdapter);
		}

		private static void ApplyGridSettings(SequoiaEntityGridBuilderBase gridBuilder, ISequoiaEntityGridViewAdapter gridViewAdapter) {
			gridBuilder.GridViewAdapter = gridViewAdapter;
			// The subclass hooks run after GridViewAdapter is assigned, so they can use it.
			gridBuilder.ConfigureGridSettings();
			gridBuilder.GridViewAdapter.ReadUserSettings();
			gridBuilder.ConfigureColumns();
			gridBuilder.GridViewAdapter.ConfigureGridView();
		}

		protected abstract void ConfigureColumns();
		protected abstract void ConfigureGridSettings();
	}
}
