/*
 * Lets the user pick either a single country or a country group as a stock item record's
 * preferential origin, then writes the chosen code straight onto the view object. Instead of going
 * through ILookupHandler, each command execution resolves a dialog presenter from the container,
 * calls Initialize and then DoLookup, and maps the returned object to a string.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	public class StockItemRecordPreferentialOriginCountryLookupBehaviour : ILookupBehaviour<StockItemRecordEditorViewObject>
	{
		private readonly IUnityContainer m_UnityContainer;
		private StockItemRecordEditorViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public StockItemRecordPreferentialOriginCountryLookupBehaviour(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory)
		{
			m_UnityContainer = unityContainer;

			CreateCommands(commandFactory);
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		public void SetViewObject(StockItemRecordEditorViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}

		private void LookupCommandHandler(string filter)
		{
			ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter lookup = m_UnityContainer.Resolve<ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter>();
			lookup.Initialize();

			object lookupResult = lookup.DoLookup();

			// user canceled the lookup
			if (lookupResult == null)
			{
				return;
			}

			// The country check runs first, so a result implementing both interfaces yields its
			// IsoCode rather than a group code.
			var country = lookupResult as ICountryLookup;
			string code;
			if (country != null)
			{
				code = country.IsoCode;
			}
			else
			{
				var countryGroup = lookupResult as IHeliosCountryGroupLookup;
				if (countryGroup != null)
				{
					code = countryGroup.CodeGroup;
				}
				else
				{
					// Any other non-null result type clears the property, whereas a cancelled
					// dialog leaves it unchanged.
					code = null;
				}
			}
			
			// SetViewObject must have been called first, or this assignment throws
			// NullReferenceException.
			m_ViewObject.PreferentialOriginCountry = code;
		}
	}
}
