using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence.Rdb;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
	internal class UpdateItemFromFavouriteManager
	{
		/// <summary>
		/// decides which new item will use to display a list of templates filtered by the accounts short code of the sad header
		/// it also asks the user in order to select a template
		/// </summary>
		/// <param name="declarationItem">new item id</param>
		/// <param name="persistenceController"></param>
		/// <param name="lookupDialogService"></param>
		/// <param name="supplementaryUnitsSetter"></param>
		/// <param name="messageBoxService"></param>
		internal static void UpdateItemFromSelectedFavourite(DeclarationItem declarationItem, IPersistenceController persistenceController,
			ILookupDialogService lookupDialogService, ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter, IMessageBoxService messageBoxService)
		{
			if (!DeclarationConfiguration.GetDeclarationConfiguration(declarationItem.PersistenceManager).UseItemFavourites)
			{
				messageBoxService.Alert(Properties.Resources.AccountSpecificItemFavouritesNodeName, Properties.Resources.ItemFavouritesNotAutomaticallySaved);
				return;
			}

			RdbQuery filter;

			if (declarationItem.SadHeader.Declaration.DeclarationType.IsImport)
			{
				//if the item consignee ShortCode is not empty it will use the item consignee ShortCode, otherwise it will try to use the header consignee ShortCode
				filter = RdbLibrary.TemplateQueries.GetImportFavouriteTypeTemplate(string.IsNullOrEmpty(declarationItem.ConsigneeParty.Account.ShortCode)
																			? declarationItem.SadHeader.ConsigneeParty.Account.ShortCode
																			: declarationItem.ConsigneeParty.Account.ShortCode);
			}
			else
			{
				//if the item consignor ShortCode is not empty it will use the item consignor ShortCode, otherwise it will try to use the header consignor ShortCode
				filter = RdbLibrary.TemplateQueries.GetExportFavouriteTypeTemplate(string.IsNullOrEmpty(declarationItem.ConsignorParty.Account.ShortCode)
																			? declarationItem.SadHeader.ConsignorParty.Account.ShortCode
																			: declarationItem.ConsignorParty.Account.ShortCode);
			}

			var parameters = new Dictionary<string, object>
				{
					{ "Title", Properties.Resources.CrmFavouritesMenuCaption },
					{ "Description", Properties.Resources.CrmLookupFavouritesDescription },
					{ "PersistenceController", persistenceController },
					{ "RdbQuery", filter },
					{ "GridBuilderName", "grid://crmFavouritesList" },
					{ "Width", 600 }
				};

			var selectedTemplate = lookupDialogService.Lookup("presenter://crmFavouritesLookupPresenter", parameters) as CrmItemFavourite;

			// Check if the user click in a favourite
			if (selectedTemplate != null)
			{
				// Call the method that populates a item from a favourite.
				UpdateItemFromFavourite(selectedTemplate, declarationItem, persistenceController, supplementaryUnitsSetter);
			}
		}

	    /// <summary>
		/// Update the values in a certain item using the given template favourite
		/// </summary>
		/// <param name="selectedTemplate">the template that will be used to populate item</param>
		/// <param name="declarationItem"></param>
		/// <param name="persistenceController"></param>
		/// <param name="supplementaryUnitsSetter"></param>

		private static void UpdateItemFromFavourite(CrmItemFavourite selectedTemplate,
												DeclarationItem declarationItem, IPersistenceController persistenceController,
												ICommoditySupplementaryUnitsSetter supplementaryUnitsSetter)
		{
			// Check if the selected favourite is not "null"
			if (selectedTemplate == null)
				return;

			// Get a complete list off all the records in ItemFavouritesConfiguration table.
			var itemFavouriteConfigurations = persistenceController.FetchEntities<ItemFavouritesConfiguration>();

			// Get the favourite that indicates if the favourite will save given properties in the declaration (CPC, Preference, Origin and Destination)
			var favouritesPropertyConfigurations =
				(from itemFavourite in itemFavouriteConfigurations
				 let storeCpc = (from d in itemFavouriteConfigurations
								 where d.PropertyPath.ToLower() == "declarationitem.customsprocedurecode"
								 select d).FirstOrDefault()
				 let storePreference = (from d in itemFavouriteConfigurations
										where d.PropertyPath.ToLower() == "declarationitem.preferencecode"
										select d).FirstOrDefault()
				 let storeOrigin = (from d in itemFavouriteConfigurations
									where d.PropertyPath.ToLower() == "declarationitem.origincountry"
									select d).FirstOrDefault()
				 let storeDestination = (from d in itemFavouriteConfigurations
										 where d.PropertyPath.ToLower() == "declarationitem.destinationcountry"
										 select d).FirstOrDefault()
				 select new
				 {
					 StoreCpc = storeCpc != null && storeCpc.IsStored,
					 StorePreference = storePreference != null && storePreference.IsStored,
					 StoreOrigin = storeOrigin != null && storeOrigin.IsStored,
					 StoreDestination = storeDestination != null && storeDestination.IsStored,

				 }).DefaultIfEmpty(new { StoreCpc = false, StorePreference = false, StoreOrigin = false, StoreDestination = false }).First();

			//set the commodity code property from the selected favourite
			declarationItem.TaricCommodityCode = selectedTemplate.CommodityCode;

			declarationItem.TaricCommodityCodeExistsInTariff = supplementaryUnitsSetter.IsValidCommodityCode(selectedTemplate.CommodityCode);

			//Sets supplementary units fields
			supplementaryUnitsSetter.SetSupplementaryUnits(declarationItem, selectedTemplate.CommodityCode);

			//if the Favourite Description has the char "\n" defined, then it has to be replaced
			//by "\r\n", in order to the declaration Description property could be multi-line
			string correctFavouriteDescription = null;
			if (selectedTemplate.Description.Contains("\n"))
			{
				//A string of objects of type string can be defined to contains an enormous amount of string objects
				//That could produce the lack of memory. To avoid the problem mentioned a string builder is defined,
				//This class is recommended when an enormous amount of strings should be managed.
				//StringBuilder ~is a mutable string of characters.
				StringBuilder sbFavouriteDescription = new StringBuilder(selectedTemplate.Description);
				sbFavouriteDescription.Replace("\n", "\r\n");
				sbFavouriteDescription.Replace("\r\r", "\r");
				correctFavouriteDescription = sbFavouriteDescription.ToString();
			}

			//if the correctFavouriteDescription is null or empty it will use the selectedTemplate.Description value
			if (string.IsNullOrEmpty(correctFavouriteDescription))
			{
				declarationItem.GoodsDescription = selectedTemplate.Description;
			}
			else
			{
				declarationItem.GoodsDescription = correctFavouriteDescription;
			}

			// load the preference property in the import and item form with the user input, otherwise do not load
			if (!selectedTemplate.PreferenceCode.IsBusinessObjectNull() && favouritesPropertyConfigurations.StorePreference)
			{
				declarationItem.PreferenceCodeID = selectedTemplate.PreferenceCode.PreferenceCodeID;
			}

			// load the Cpc property in the import and item form with the user input, otherwise do not load
			if (!string.IsNullOrEmpty(selectedTemplate.CustomsProcedureCode) && favouritesPropertyConfigurations.StoreCpc)
			{
				declarationItem.CustomsProcedureCode = selectedTemplate.CustomsProcedureCode;
			}

			// load the Origin property in the import and item form with the user input, otherwise do not load
			if (!selectedTemplate.OriginCountry.IsBusinessObjectNull() && favouritesPropertyConfigurations.StoreOrigin)
			{
				declarationItem.OriginCountryID = selectedTemplate.OriginCountry.CountryID;
			}

			// load the Destination property in the import and item form with the user input, otherwise do not load
			if (!selectedTemplate.DestinationCountry.IsBusinessObjectNull() && favouritesPropertyConfigurations.StoreDestination)
			{
				declarationItem.DestinationCountryID = selectedTemplate.DestinationCountry.CountryID;
			}
		}
	}
}
