/*
 * Hosts the export header fields of a Declaration and connects them to a presenter and a binding
 * source. Assigning Presenter binds the office-of-exit and destination-country lookup commands to
 * their controls. SetBindingSource hands the source to the binding manager, which already holds
 * the designer's six field descriptors, then adds two more built at runtime. The seals and routing
 * panels take child controls supplied from outside, and the Hide methods let callers drop
 * individual fields.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using FensaFen.Util;


namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
	public partial class ExportHeaderPanelView : UserControl, IExportHeaderPanelView
	{
		private IExportHeaderPanelPresenter m_Presenter;


		public IExportHeaderPanelPresenter Presenter
		{
			get { return m_Presenter; }
			set
			{
				m_Presenter = value;
				// Commands are bound as soon as a presenter is assigned, so its lookup commands
				// must already exist at that point.
				OnPresenterSet();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExportHeaderPanelView"/> class.
		/// </summary>
		public ExportHeaderPanelView()
		{
			InitializeComponent();
		}

		public void SetDestinationCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
		{
			elcDestinationCountry.SetCustomActionForMultipleResults(lookupDelegate);
		}

		private void OnPresenterSet()
		{
			BindPresenterCommands();
		}

		private void BindPresenterCommands()
		{

			// A button click and a lookup key press both run the same office-of-exit command, each
			// passing the editor's current text.
			ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupOfficeOfExitCommand, this.beOfficeOfExit, b => b.Text);
			ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupOfficeOfExitCommand, this.beOfficeOfExit, b => b.Text);
			LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationCountryCommand, elcDestinationCountry);
		}

		public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
		{
			// The binding source is set first so that the descriptors added next bind against it.
			cbmDeclaration.BindingSource = bindingSource;
			SetCustomBindings(persistenceController);
		}

		public void ApplyListBuilder(IListBuilder listBuilder)
		{
			listBuilder.BuildList(cbmDeclaration);
		}

		public void SetSealsPanelControl(Control control)
		{
			// Clearing first keeps a single hosted control, which then fills the panel's
			// two-column, five-row cell area.
			pnlSeals.Controls.Clear();
			pnlSeals.Controls.Add(control);
			control.Dock = DockStyle.Fill;
		}

		public void SetRoutingPanelControl(Control control)
		{
			pnlRouting.Controls.Clear();
			pnlRouting.Controls.Add(control);
			control.Dock = DockStyle.Fill;
		}

		public void SetReadOnlyStatusOnControls(bool locked)
		{
		}

		private void SetCustomBindings(IPersistenceController persistenceController)
		{
			// Save typing
			EntityPropertyDescriptors.DeclarationPropertyDescriptor declarationPropertyDescriptors = EntityPropertyDescriptors.Declaration;

			// These two descriptors are added here rather than in the designer because the
			// office-of-exit converter needs the persistence controller passed in at runtime.
			cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(elcDestinationCountry,
						  typeof(Declaration), declarationPropertyDescriptors.SadHeader.DestinationCountry.PropertyPath, new FensaFen.UI.DefaultConverter(default(FensaFen.UI.Editability))));
			cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(beOfficeOfExit,
					typeof(Declaration), declarationPropertyDescriptors.SadHeader.OfficeOfExit.PropertyPath, new EuCustomsOfficeDataConverter(persistenceController)));
		}

		/// <summary>
		/// Rows use absolute heights, so a hidden field's row keeps its 26-pixel space and the rows
		/// below do not move up.
		/// </summary>
		public void HideTransportIdInlandControls()
		{
			lblTransportInland.Visible = false;
			txtTransportIdInland.Visible = false;
		}

		public void HideGoodsArrivalInlandControls()
		{
			lblGoodsArrivalInland.Visible = false;
			dteGoodsArrivalInland.Visible = false;
		}

		public void HideGoodsDepartureInlandControls()
		{
			lblGoodsDepartureInland.Visible = false;
			dteGoodsDepartureInland.Visible = false;
		}

		public void HideGoodsDepartureDateControls()
		{
			lblGoodsDepartureDate.Visible = false;
			dteGoodsDepartureDate.Visible = false;
		}

		public void HideTransportChargesControls()
		{
			lblTransportCharges.Visible = false;
			lueTransportChargesMop.Visible = false;
		}
	}
}
