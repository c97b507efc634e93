/*
 * Builds the export header panel for a chosen export declaration type. Every ExportHeaderPanelView
 * gets a seals grid first. It is bound to the Seals of the SadHeader in the presenter's current
 * DeclarationDataRow. EFD, ELP and ESP then get a routing panel and a transport payment method
 * list, and each of them hides a growing set of controls. ESD gets neither of these and hides the
 * inland and transport charges controls. Any other type, such as EID, keeps only the seals grid.
 * The grid presenter and itinerary controller are stored on the presenter, which other presenter
 * code can then use.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.ExportHeaderPanel
{
	public class ExportHeaderPanelViewEditorSetup
	{
		public void SetupView(ExportHeaderPanelPresenter presenter, DeclarationType declarationType)
		{
			var view = presenter.View as ExportHeaderPanelView;
			// A view of any other type ends setup before anything is built, including the seals
			// grid.
			if (view == null)
			{
				return;
			}
			SetupSealsList(view, presenter);

			// Only the first match runs, because each branch returns.
			if (declarationType == DeclarationTypeDataRow.EFD(declarationType.PersistenceManager))
			{
				SetupForEFD(view, presenter);
				return;
			}

			if (declarationType == DeclarationTypeDataRow.ELP(declarationType.PersistenceManager))
			{
				SetupForELP(view, presenter);
				return;
			}

			if (declarationType == DeclarationTypeDataRow.ESP(declarationType.PersistenceManager))
			{
				SetupForESP(view, presenter);
				return;
			}

			if (declarationType == DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
			{
				SetupForESD(view, presenter);
				return;
			}
		}

		private static void SetupForEFD(ExportHeaderPanelView view, ExportHeaderPanelPresenter presenter)
		{
			SetupRoutingList(view, presenter);
			PopulateTransportMethodOfPaymentList(view, presenter);
			view.HideGoodsDepartureDateControls();
		}

		private static void SetupForELP(ExportHeaderPanelView view, ExportHeaderPanelPresenter presenter)
		{
			SetupRoutingList(view, presenter);
			PopulateTransportMethodOfPaymentList(view, presenter);
			view.HideTransportIdInlandControls();
			view.HideGoodsDepartureDateControls();
		}

		private static void SetupForESP(ExportHeaderPanelView view, ExportHeaderPanelPresenter presenter)
		{
			SetupRoutingList(view, presenter);
			PopulateTransportMethodOfPaymentList(view, presenter);
			view.HideTransportIdInlandControls();
			view.HideGoodsDepartureDateControls();
			view.HideGoodsArrivalInlandControls();
			view.HideGoodsDepartureInlandControls();
		}

		/// <summary>
		/// ESD is the only branch that hides the transport charges controls and that skips the
		/// routing and payment list setup.
		/// </summary>
		private static void SetupForESD(ExportHeaderPanelView view, ExportHeaderPanelPresenter presenter)
		{
			view.HideTransportIdInlandControls();
			view.HideGoodsArrivalInlandControls();
			view.HideGoodsDepartureInlandControls();
			view.HideTransportChargesControls();
		}

		private static void SetupSealsList(ExportHeaderPanelView viewToManage, ExportHeaderPanelPresenter presenter)
		{
			// The grid presenter has to exist before its DataSource is set below, so this call
			// comes first.
			CreateSealsListPresenter(presenter);
			// The casts throw InvalidCastException if Current is not a DeclarationDataRow or its
			// SadHeader is not a SadHeaderDataRow. The empty data member binds the Seals list
			// itself.
			var sealsBindingSource = new BindingSource(((SadHeaderDataRow)((DeclarationDataRow)presenter.BindingSource.Current).SadHeader).Seals, string.Empty);
			presenter.SealsGridPresenter.DataSource = sealsBindingSource;
			viewToManage.SetSealsPanelControl(presenter.SealsGridPresenter.View as Control);
		}

		private static void CreateSealsListPresenter(ExportHeaderPanelPresenter presenter)
		{
			presenter.SealsGridPresenter = presenter.UnityContainer.Resolve<IToolbarGridPresenter<Seal>>();
			presenter.SealsGridPresenter.BuildGrid("grid://sealsList");
			presenter.SealsGridPresenter.AddStaticToolbarItem(Resources.SealsGridCaption, null, 0f);
			presenter.SealsGridPresenter.AddContextMenuItem(Resources.NewContextMenuCaption, Resources.declarationAddImage, 0f, presenter.AddSealCommand);
			presenter.SealsGridPresenter.AddContextMenuItem(Resources.DeleteContextMenuCaption, Resources.declarationDeleteImage, 10, presenter.DeleteSealCommand);
			// The down-arrow key runs the same add command as the "New" context menu item.
			presenter.SealsGridPresenter.DownArrowCommand = presenter.AddSealCommand;
		}

		private static void SetupRoutingList(ExportHeaderPanelView viewToManage, ExportHeaderPanelPresenter presenter)
		{
			var itineraryController = presenter.UnityContainer.Resolve<ItineraryController>();
			// The controller is bound to the SadHeader of the current row and is kept on the
			// presenter.
			itineraryController.SetupController(((DeclarationDataRow)presenter.BindingSource.Current).SadHeader);
			presenter.ItineraryController = itineraryController;
			viewToManage.SetRoutingPanelControl(itineraryController.View);
		}

		private static void PopulateTransportMethodOfPaymentList(ExportHeaderPanelView viewToManage, ExportHeaderPanelPresenter presenter)
		{
			// The list is built for the SadHeader.MethodOfPayment property path and is applied to
			// the view.
			viewToManage.ApplyListBuilder(presenter.ListConverterService.GetBuilder(presenter.PersistenceController, EntityPropertyDescriptors.Declaration.SadHeader.MethodOfPayment.PropertyPath, "listConverterService://declarationTransportMethodOfPayment"));
		}
	}
}
