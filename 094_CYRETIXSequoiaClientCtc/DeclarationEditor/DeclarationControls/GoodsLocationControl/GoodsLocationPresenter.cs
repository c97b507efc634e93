/*
 * Drives the goods-location panel of the declaration editor. The constructor resolves two lookup
 * behaviours by string key, copies their lookup commands into its own properties and then hands
 * itself to the view. SetViewObject must be called before the panel is used. It binds the view,
 * gives the same view object to both lookups and builds an embedded economic operator party
 * presenter. The remaining public methods simply forward to the view.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.LookupManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.GoodsLocationControl
{
	public class GoodsLocationPresenter : IGoodsLocationPresenter
	{
		private readonly IPartyPresenterFactory m_PartyPresenterFactory;
		private CtcGoodsLocationViewObject m_ViewObject;
		private readonly ICtcPartyLookupManager m_PartyLookupManager;
		private readonly ILookupBehaviour<CtcGoodsLocationViewObject> m_UnLocationLookupHandler;
		private readonly ILookupBehaviour<CtcGoodsLocationViewObject> m_OfficeOfDestinationLookupBehaviour;

		public ICommand LookupUnLocationCommand { get; private set; }
		public IGoodsLocationView View { get; }
		public ICommand CustomsOfficeOfDestinationLookupCommand { get; private set; }

		public GoodsLocationPresenter(IGoodsLocationView view, IPartyPresenterFactory partyPresenterFactory, 
										ICtcPartyLookupManager partyLookupManager, ILookupBehaviourFactory<CtcGoodsLocationViewObject> lookupBehaviourFactory)
		{
			View = view;
			m_PartyPresenterFactory = partyPresenterFactory;
			m_PartyLookupManager = partyLookupManager;

			// The key is the interface's type name plus a suffix, so renaming the interface
			// changes the key that the factory must recognise.
			m_UnLocationLookupHandler = lookupBehaviourFactory.Resolve($"{typeof(IUnLocationLookup).Name}-UnLocode");

			m_OfficeOfDestinationLookupBehaviour = lookupBehaviourFactory.Resolve($"{typeof(IOfficeOfDestinationLookup).Name}-GoodsLocationOfficeOfDestination");

			// This must follow both Resolve calls, because CreateCommands reads LookupCommand from
			// those fields, and it assigns the commands before the view receives the presenter.
			CreateCommands();
			View.SetPresenter(this);
		}

		public void SetViewObject(CtcGoodsLocationViewObject viewObject)
		{
			m_ViewObject = viewObject;
			View.SetBindingSource(viewObject);

			m_UnLocationLookupHandler.SetViewObject(viewObject);
			m_OfficeOfDestinationLookupBehaviour.SetViewObject(viewObject);

			// This runs last because it reads m_ViewObject.EconomicOperator. Each call builds a
			// new party presenter and replaces the view's economic operator control.
			SetupEconomicOperator();
		}

		private void CreateCommands()
		{
			LookupUnLocationCommand = m_UnLocationLookupHandler.LookupCommand;
			CustomsOfficeOfDestinationLookupCommand = m_OfficeOfDestinationLookupBehaviour.LookupCommand;
		}

		private void SetupEconomicOperator()
		{
			// EconomicOperator must be non-null, since its ContactDetails is dereferenced here.
			var presenter = m_PartyPresenterFactory.CreatePartyAddressAndContactDetailsPresenter(m_ViewObject.EconomicOperator, 
				m_ViewObject.EconomicOperator.ContactDetails, "Economic operator", "Consignment/LocationOfGoods/EconomicOperator", false);

			presenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;

			// The masks allow an identification number of 1 to 17 uppercase letters or digits, a
			// name of up to 70 characters and a street of up to 50 characters.
			presenter.SetMaskOnView(new PartyControlMaskArgs
			{
				IdentificationNumber = "[A-Z0-9]{1,17}",
				Name = ".{0,70}",
				Street = ".{0,50}"
			});

			presenter.SetFieldLengthOnProperties(new PartyControlFieldLengthArgs { PostCodeLength = 17 });

			presenter.OverrideWidthOfPartyDescriptionColumn(116);

			View.SetEconomicOperatorControl(presenter.View);
		}

		public void HostClosed()
		{
			View.HostClosed();
		}

		public void HideGoodsLocationSummary()
		{
			View.HideGoodsLocationSummary();
		}

		public void SetGoodsLocationLabelBold()
		{
			View.SetGoodsLocationLabelBold();
		}
	}
}
