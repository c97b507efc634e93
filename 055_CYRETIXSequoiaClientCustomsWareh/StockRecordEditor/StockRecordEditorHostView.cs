/*
 * Hosts the stock record editor: a header, a bound field panel, a toolbar and two tabs that take
 * controls supplied from outside. Setup stores the presenter and a view object, wraps the object
 * in a BindingSource for the binding manager, adds the lookup list bindings and wires the lookup
 * editors and toolbar buttons to presenter commands. The presenter then drives the view through
 * the interface methods: it swaps tab content, hides the declaration tab and switches editors
 * between read-only and editable. Window close notifications reach the presenter once Setup has
 * set it.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
	using System.Drawing;
	using System.Windows.Forms;

	using CYRETIX.Sequoia.Client.Interface.Views;
	using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
	using CYRETIX.Sequoia.Composite.WinForms.Views;
	using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

	using FensaFen.UI;
	using FensaFen.UI.WinForms;

	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

	using CYRETIX.Common;

	public partial class StockRecordEditorHostView : UserControl, IStockRecordEditorHostView, INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, ISequoiaView
	{
		/// <summary>
		/// Null until Setup runs, so the close handlers check it and the other methods that use it
		/// need Setup to have run first.
		/// </summary>
		private IStockRecordEditorHostPresenter m_Presenter;
		private object m_ViewObject;
		private BindingSource m_BindingSource;

		public IViewInfo GetViewInfo()
		{
			ViewInfo viewInfo = new ViewInfo();
			viewInfo.Add("info://caption", "Customs Warehouse Stock Record");
			viewInfo.Add("info://requestedSize", new Size(1106, 600));
			viewInfo.Add("info://showMaximiseBox", true);
			viewInfo.Add("info://showMinimiseBox", true);
			viewInfo.Add("info://showInTaskBar", true);
			viewInfo.Add("info://viewTypeName", "view://stockRecordEditor/");
			// The minimum size equals the requested size, so the window can grow from 1106 by 600
			// but never shrink below it.
			viewInfo.Add("info://minimumSize", new Size(1106, 600));

			return viewInfo;
		}

		public StockRecordEditorHostView()
		{
			InitializeComponent();
		}

		#region INotifyWindowClosing Members

		/// <summary>
		/// Before Setup there is no presenter, so cancel keeps the caller's value and the close
		/// goes ahead unchanged.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if(this.m_Presenter != null)
			{
				this.m_Presenter.HostClosing(ref cancel);
			}
		}

		#endregion

		#region INotifyWindowClosed Members

		public void HostClosed()
		{
			if(this.m_Presenter != null)
			{
				this.m_Presenter.HostClosed();
			}
		}

		#endregion

		/// <summary>
		/// Must run once before any method that uses the presenter. The view object must be a
		/// StockRecordViewObject, because SetupCustomBindings casts it.
		/// </summary>
		public void Setup(IStockRecordEditorHostPresenter presenter, object viewObject)
		{
			this.m_Presenter = presenter;
			this.m_ViewObject = viewObject;

			// An empty data member makes the BindingSource bind to the view object itself rather
			// than to one of its properties.
			this.m_BindingSource = new BindingSource(this.m_ViewObject, string.Empty);

			this.cbmStockRecord.BindingSource = this.m_BindingSource;

			// Depositor Lookup
			ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.LookupDepositorCommand, this.beDepositor, x => x.Text);
			ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.LookupDepositorCommand, this.beDepositor, x => x.Text);

			SetupCustomBindings();
			BindCommandButtons();
		}

		/// <summary>
		/// Each lookup editor shows its list by one member, the authorisation text or the site
		/// short code. OnPropertyChanged pushes a pick into the view object at once rather than on
		/// validation. Both start with Editability.None until the matching Enable method is called.
		/// </summary>
		private void SetupCustomBindings()
		{
			// Bind warehouse authorisation using a lookup converter
			ListConverter warehouseAuthorisationListConverter = new ListConverter(((StockRecordViewObject)this.m_ViewObject).WarehouseAuthorisations,
																				  Editability.None,
																				  true,
																				  displayMember: Utilities.GetMemberName<IWarehouseAuthorisationLookup>(x => x.WarehouseAuthorisation));

			cbmStockRecord.Descriptors.Add(new ControlBindingDescriptor(lueAuthorisations,
																		typeof(StockRecordViewObject),
																		Utilities.GetMemberName<StockRecordViewObject>(x => x.WarehouseAuthorisationLookup),
																		warehouseAuthorisationListConverter,
																		DataSourceUpdateMode.OnPropertyChanged));

			// Bind Sites using a lookup converter
			ListConverter sitesListConverter = new ListConverter(((StockRecordViewObject)m_ViewObject).WarehouseSites,
																	 Editability.None,
																	 true,
																	 displayMember: Utilities.GetMemberName<IWarehouseSiteLookup>(x => x.ShortCode));

			cbmStockRecord.Descriptors.Add(new ControlBindingDescriptor(this.lueSites,
																		typeof(StockRecordViewObject),
																		Utilities.GetMemberName<StockRecordViewObject>(x => x.WarehouseSiteLookup),
																		sitesListConverter,
																		DataSourceUpdateMode.OnPropertyChanged));
		}

		/// <summary>
		/// Each toolbar button runs its presenter command when clicked.
		/// </summary>
		private void BindCommandButtons()
		{
			BarItemClickedCommandBinder.Bind(this.m_Presenter.Save, this.btnSave);
			BarItemClickedCommandBinder.Bind(this.m_Presenter.Delete, this.btnDelete);
			BarItemClickedCommandBinder.Bind(this.m_Presenter.ImportWorksheet, this.btnImportWorksheet);
			BarItemClickedCommandBinder.Bind(this.m_Presenter.OpenJobCommand, this.btnOpenJob);
			
			// Reports
			BarItemClickedCommandBinder.Bind(this.m_Presenter.StockAuditReportCommand, this.btnStockAuditReport);
		}

		#region IStockRecordEditorHostView Members

		/// <summary>
		/// The tab holds one control at a time: any earlier content is removed, then the new
		/// control fills the page.
		/// </summary>
		public void SetStockDetailsControl(Control controlToSet)
		{
			this.SuspendLayout();

			// Clear any current controls in the entry tab.
			if(this.tbpStockDetails.Controls.Count > 0)
			{
				this.tbpStockDetails.Controls.Clear();
			}

			// Add the control to the tab.
			this.tbpStockDetails.Controls.Add(controlToSet);
			controlToSet.Dock = DockStyle.Fill;

			this.ResumeLayout();
		}

		public void SetCombinedDeclarationControl(Control controlToSet)
		{
			this.SuspendLayout();

			// Clear any current controls in the entry tab.
			if(this.tbpCombined.Controls.Count > 0)
			{
				this.tbpCombined.Controls.Clear();
			}

			// Add the control to the tab.
			this.tbpCombined.Controls.Add(controlToSet);
			controlToSet.Dock = DockStyle.Fill;

			this.ResumeLayout();
		}

		/// <summary>
		/// Only ViewOnly changes anything; other modes leave the editors as they are.
		/// </summary>
		public void SetReadOnly(EditMode editMode)
		{
			if(editMode == EditMode.ViewOnly)
			{
				this.cbmStockRecord.Descriptors.Get(this.beDepositor).DataConverter.Editability = Editability.None;
				this.beDepositor.TabStop = false;

				this.cbmStockRecord.Descriptors.Get(this.beOwner).DataConverter.Editability = Editability.None;
				this.beOwner.TabStop = false;
			}
		}

		public void HideDeclarationTab()
		{
			this.tbcDetails.TabPages.Remove(this.tbpCombined);
		}

		/// <summary>
		/// The owner lookup commands are bound only here, so until this call the owner editor is
		/// neither editable nor tied to a lookup command.
		/// </summary>
		public void EnableOwner()
		{
			this.cbmStockRecord.Descriptors.Get(this.beOwner).DataConverter.Editability = Editability.CurrentRowOnly;
			this.beOwner.TabStop = true;

			ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.LookupOwnerCommand, this.beOwner, x => x.Text);
			ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.LookupOwnerCommand, this.beOwner, x => x.Text);
		}

		/// <summary>
		/// CurrentRowOnly replaces the None set in SetupCustomBindings, which makes the list
		/// editable and reachable by Tab.
		/// </summary>
		public void EnableWarehouseAuthorisation()
		{
			this.cbmStockRecord.Descriptors.Get(this.lueAuthorisations).DataConverter.Editability = Editability.CurrentRowOnly;
			this.lueAuthorisations.TabStop = true;
		}

		public void EnableWarehouseSites()
		{
			this.cbmStockRecord.Descriptors.Get(this.lueSites).DataConverter.Editability = Editability.CurrentRowOnly;
			this.lueSites.TabStop = true;
		}

		/// <summary>
		/// The explicit member is not visible through this, so the call goes to the inherited
		/// ContainerControl.Validate rather than back into itself.
		/// </summary>
		bool IStockRecordEditorHostView.Validate()
		{
			return this.Validate();
		}

		#endregion
	}
}
