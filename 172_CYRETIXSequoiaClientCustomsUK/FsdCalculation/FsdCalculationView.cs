using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI.WinForms;
using FensaFen.Util;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.FsdCalculation
{
	public partial class FsdCalculationView : BaseAsynchronousDataView, IFsdCalculationView, INotifyWindowClosing, INotifyWindowClosed
	{

		private IFsdCalculationViewPresenter m_Presenter; //Don't make readonly.

		#region Constructors

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="unityContainer"></param>
		public FsdCalculationView(IUnityContainer unityContainer)
			: base(unityContainer)
		{
			//Required by winform designer.
			InitializeComponent();
		}

		/// <summary>
		/// Parameterless ctor for test.
		/// </summary>
		public FsdCalculationView()
		{
			InitializeComponent();
		}
		#endregion

		#region Implementation of IViewInfoProvider - inherited from IBaseView.

		public IViewInfo GetViewInfo()
		{
			return new ViewInfo
				{
					{"info://caption", "CFSP FSD Calculation"},
					{"info://requestedSize", new Size(783, 459)},
					{"info://showMaximiseBox", true},
					{"info://showMinimiseBox", true},
					{"info://showInTaskBar", true},
					{"info://viewTypeName", "view://fsdCalculationEditor/"},
				};
		}

		#endregion

		#region Implementation of IView<IBasePresenter>

		/// <summary>
		/// Set the Presenter.  Called by the builder.
		/// </summary>
		/// <param name="presenter"></param>
		public void SetPresenter(IFsdCalculationViewPresenter presenter)
		{
			m_Presenter = presenter;

			//Bind commands via command binders.
			BarItemClickedCommandBinder.Bind(m_Presenter.CreateFsdCommand, btnCreate,
				b => cbmFsdCalculation.BindingSource.Current);

			SimpleButtonClickCommandBinder.Bind(m_Presenter.CalculateCommand, btnCalculate);

			//Lookups
			ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupAccountCommand, bueAuthorisedTrader,
				b => b.Text);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupAccountCommand, bueAuthorisedTrader,
				b => b.Text);

			//Bind controls to view object.
			cbmFsdCalculation.BindingSource = new BindingSource(m_Presenter.ViewObject, string.Empty);

			//Bind reporting periods to control.
			cboReportingPeriod.Properties.DataSource = AdaptiveList.Adapter(m_Presenter.ReportingPeriodViewObjects, typeof (DateTime?));
			var col = cboReportingPeriod.Properties.Columns[0];
			col.FormatType = DevExpress.Utils.FormatType.DateTime;
			col.FormatString = "MMMM yyyy";
			col.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			col.SortOrder = DevExpress.Data.ColumnSortOrder.None;
			cboReportingPeriod.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			
			UnbindControls();
			BindComboEditControls(m_Presenter.ViewObject);
		}

		/// <summary>
		/// Unbind any controls bound to other data sources.
		/// </summary>
		private void UnbindControls()
		{
			cboBranch.DataBindings.Clear();
		}

		/// <summary>
		/// Bind drop down controls to the relevant view object.
		/// </summary>
		/// <param name="presenterViewObject">The view object to bind to.</param>
		private void BindComboEditControls(object presenterViewObject)
		{
			var viewObject = (FsdCalculationViewObject)presenterViewObject;

			cboBranch.DataBindings.Add("EditValue",
				viewObject, "SelectedBranchReference",
				true, DataSourceUpdateMode.OnPropertyChanged);
		}

		/// <summary>
		/// Set the list control.
		/// </summary>
		/// <param name="listControl"></param>
		public void SetListControl(Control listControl)
		{
			//Not 100% sure this is the correct behaviour for settings the list control but it'll do.
			if (tabGrid.Controls.Contains(listControl))
			{
				return;
			}
			tabGrid.Controls.Clear();
			tabGrid.Controls.Add(listControl);
			listControl.Dock = DockStyle.Fill;
		}
		#endregion

		#region Implementation of INotifyWindowClosing

		/// <summary>
		/// Host is closing, let the presenter the opportunity to cancel.
		/// </summary>
		/// <param name="cancel">If true, then the host is not closed.</param>
		public void HostClosing(ref bool cancel)
		{
			m_Presenter.HostClosing(ref cancel);
		}

		#endregion

		#region Implementation of INotifyWindowClosed

		/// <summary>
		/// Host has closed, clear resources.
		/// </summary>
		public void HostClosed()
		{
			if (cbmFsdCalculation != null)
			{
				//Dispose of binding manager.
				cbmFsdCalculation.Dispose();
			}

			m_Presenter.HostClosed();

			BarItemClickedCommandBinder.Unbind(btnCreate);

			SimpleButtonClickCommandBinder.Unbind(btnCalculate);

			//Lookups
			ButtonEditLookupKeyPressCommandBinder.Unbind(bueAuthorisedTrader);
			CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(bueAuthorisedTrader);

			//Unbind 
			UnbindControls();
		}

		#endregion

		public void ShowNotFound(bool show)
		{
			tabPages.SelectedTabPage = show ? tabNotFound : tabGrid;			
		}

		public void ShowBranchList(bool show)
		{
			cboBranch.Properties.Items.Clear();

			if (show)
			{
				cboBranch.EditValue = null;
				foreach (BranchReferenceViewObject branchRef in ((FsdCalculationViewObject)m_Presenter.ViewObject).BranchReferences) 
				{
					cboBranch.Properties.Items.Add(branchRef);
				}
			}

			cboBranch.Visible = show;
			lblBranch.Visible = show;
		}

		#region Event Handlers
		private void OnReportingPeriodChanged(object sender, EventArgs e)
		{
			m_Presenter.ResetCalculatedStateCommand.Execute(null);
		}
		#endregion

		#region Button Handling

		/// <summary>
		/// Isolate the button index to remove it when pressed
		/// </summary>
		private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Index != 0) { return; }
			var combo = sender as DevExpress.XtraEditors.ComboBoxEdit;
			if (combo == null) { return; }
			combo.EditValue = null;
		}

		#endregion

		#region IFsdCalculationView Members

		bool IFsdCalculationView.Validate()
		{
			return base.Validate();
		}

		#endregion

	}
}
