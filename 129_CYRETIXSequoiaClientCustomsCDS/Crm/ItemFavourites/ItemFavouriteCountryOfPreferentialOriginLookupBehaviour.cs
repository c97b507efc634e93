/*
 * Provides a lookup command for an item favourite's country of preferential origin. The command
 * resolves and shows a combined country and country-group dialog from the Unity container. It
 * writes the selected country ISO code, or failing that a group's code, into the view object set
 * through SetViewObject. If no view object has been set, the dialog still runs but its result is
 * dropped.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
	public class ItemFavouriteCountryOfPreferentialOriginLookupBehaviour :
    ILookupBehaviour<CdsDeclarationItemFavouriteViewObject>
	{
		private readonly IUnityContainer m_UnityContainer;
		private CdsDeclarationItemFavouriteViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public ItemFavouriteCountryOfPreferentialOriginLookupBehaviour(IDelegateCommandFactory commandFactory, IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
			CreateCommands(commandFactory);
		}

		public void SetViewObject(CdsDeclarationItemFavouriteViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			// The command passes a string argument to LookupCommandHandler.
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		private void LookupCommandHandler(string filter)
		{
			var countryCodePopupDialog = m_UnityContainer.Resolve<ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter>();
			countryCodePopupDialog.Initialize();
			var result = countryCodePopupDialog.DoLookup();

			// A null result, which the dialog returns when nothing is chosen, leaves the view
			// object untouched.
			if (result == null)
				return;

			// A country result supplies its IsoCode; if that is null or the result is not a
			// country, a country-group result supplies its CodeGroup; any other result gives null.
			var countryCodeGroup = (result as ICountryLookup)?.IsoCode ?? ((result as IHeliosCountryGroupLookup)?.CodeGroup ?? null);

			if (m_ViewObject == null)
				return;

			// This assignment goes through the view object's setter, so it raises PropertyChanged
			// and marks the favourite dirty.
			m_ViewObject.CountryOfPreferentialOrigin = countryCodeGroup;

		}
	}
}
