/*
 * Opens selection dialogs for fields of an NCTS declaration header or item and writes the user's
 * pick back onto that record. Each public method resolves its dialog service from the Unity
 * container when it is called, passes a filter text and a query, and returns UserChosenValue only
 * after assigning the field; otherwise it returns UserDidntChooseValue and leaves the record
 * untouched. Country and customs-office lookups share private helpers that build the parameter
 * dictionary for ILookupDialogService. The account lookup adds a grid and a width and derives an
 * EORI, while the commodity code uses a dedicated tariff dialog presenter instead.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    /// <summary>
    /// Class for looking up Declaration records through via their respective interface
    /// </summary>
    public class DeclarationLookupManager
    {
        /// <summary>
        /// Unity container property
        /// </summary>
        public IUnityContainer Container { get; set; }

        /// <summary>
        /// Constructor with unity container
        /// </summary>
        /// <param name="unityContainer"></param>
        public DeclarationLookupManager(IUnityContainer unityContainer)
        {
            // Lookups resolve ICustomsTariffDialogPresenter, IModalDialogService and
            // ILookupDialogService from this container on every call, so those registrations must
            // exist before any lookup method runs. Replacing Container later changes which
            // services the following lookups use.
            Container = unityContainer;
        }

        /// <summary>
        /// Lookup for the EU Customs Tariff
        /// </summary>
        /// <param name="item">Declaration Item to lookup the commodity code for</param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupCommodityCode(NctsDeclarationItem item, string initialFilter, IPersistenceController persistenceController)
        {
            // A fresh presenter is resolved and seeded with the filter text before it is shown, so
            // the tariff browser opens already narrowed to that text.
            ICustomsTariffDialogPresenter presenter = Container.Resolve<ICustomsTariffDialogPresenter>();
            presenter.SetupDialogPresenter(initialFilter);

            object selectedCode;
            // ShowDialog hands back the selected row through selectedCode. Any result other than
            // Ok, such as a cancel, ends the lookup without touching the item.
            if (Container.Resolve<IModalDialogService>().ShowDialog(presenter, out selectedCode) != MessageDialogResult.Ok)
                return LookupResult.UserDidntChooseValue;

            // The as cast yields null when the dialog returned something that is not a tariff row,
            // and the next check treats that the same as no choice.
            ITariffBrowserRow selectedCommodityCode = selectedCode as ITariffBrowserRow;

            // A row without a commodity code also counts as no choice. Past this check the code is
            // stored on the item cut to at most eight characters: a ten-character code 0101210000
            // becomes 01012100, while a code of eight characters or fewer is kept whole.
            if (selectedCommodityCode == null || string.IsNullOrEmpty(selectedCommodityCode.CommodityCode))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationItemDataRow)item).CommodityCode = selectedCommodityCode.CommodityCode.Length > 8 ? selectedCommodityCode.CommodityCode.Substring(0, 8) : selectedCommodityCode.CommodityCode;

            // Reached only after the item's CommodityCode has been assigned.
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the EU Customs office
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupDestinationOffice(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {

            // The destination and departure office lookups share the same title, description and
            // all-offices query; only the header field that receives the result differs.
            EuCustomsOffice chosenOffice = LookupEuCustomsOffice(persistenceController, initialFilter, Resources.EuCustomsOfficeLookupTitle, Resources.EuCustomsOfficeLookupDescription, EuCustomsOfficeQueries.GetAllEuCustomsOffices());

            // IsBusinessObjectNull is the test for a dismissed or empty selection, and in that
            // case the header keeps its current destination office.
            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenOffice))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).DestinationEuCustomsOffice = chosenOffice;
                
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the EU Customs office
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupDepartureOffice(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            // This is the same dialog as the destination lookup, but the result goes to
            // DepartureEuCustomsOffice.
            EuCustomsOffice chosenOffice = LookupEuCustomsOffice(persistenceController, initialFilter, Resources.EuCustomsOfficeLookupTitle, Resources.EuCustomsOfficeLookupDescription, EuCustomsOfficeQueries.GetAllEuCustomsOffices());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenOffice))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).DepartureEuCustomsOffice = chosenOffice;

            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the item dispatch country
        /// </summary>
        /// <param name="item"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupItemDispatchCountry(NctsDeclarationItem item, string initialFilter, IPersistenceController persistenceController)
        {
            // The dispatch title resource tells this dialog apart from the destination one, while
            // every country lookup shares the same description and all-countries query.
            Country chosenCountry = LookupCountry(persistenceController, initialFilter,
                Resources.LookupDispatchCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            // A null selection returns early, so DispatchCountry on the item stays as it was.
            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationItemDataRow)item).DispatchCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }


        /// <summary>
        /// Lookup for the item destination country
        /// </summary>
        /// <param name="item"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupItemDestinationCountry(NctsDeclarationItem item, string initialFilter, IPersistenceController persistenceController)
        {
            // This mirrors the item dispatch lookup but uses the destination title and writes
            // DestinationCountry on the item.
            Country chosenCountry = LookupCountry(persistenceController, initialFilter,
                Resources.LookupDestinationCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationItemDataRow)item).DestinationCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the header dispatch country
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupHeaderDispatchCountry(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            // This is the header-level counterpart of the item dispatch lookup: it uses the same
            // title and query, but the result goes onto the header.
            Country chosenCountry = LookupCountry(persistenceController, initialFilter,
                Resources.LookupDispatchCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).DispatchCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the header destination country
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupHeaderDestinationCountry(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            Country chosenCountry = LookupCountry(persistenceController, initialFilter,
                Resources.LookupDestinationCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).DestinationCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the departure transport country
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupDepartureTransportCountry(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            // The transport-country lookups differ from the dispatch and destination ones only by
            // their title resource and the header field they write.
            Country chosenCountry = LookupCountry(persistenceController, initialFilter,
                Resources.LookupDepartureTransportCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).DepartureTransportCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the border transport country
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupBorderTransportCountry(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            // Only the border transport title and the BorderTransportCountry field set this apart
            // from the departure transport lookup.
            Country chosenCountry = LookupCountry(persistenceController, initialFilter, 
                Resources.LookupBorderTransportCountryTitle, Resources.LookupCountryDescription, CountryQueries.GetAllCountries());

            if (BusinessObjectFunctions.IsBusinessObjectNull(chosenCountry))
                return LookupResult.UserDidntChooseValue;

            ((NctsDeclarationHeaderDataRow)header).BorderTransportCountry = chosenCountry;
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Lookup for the Account Name using an Active Nct Eori Filter
        /// </summary>
        /// <param name="header"></param>
        /// <param name="initialFilter"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public LookupResult LookupSecurityInfoAuthorisedConsignee(NctsDeclarationHeader header, string initialFilter, IPersistenceController persistenceController)
        {
            // The country and office lookups pass their filter through as given, but here a null
            // filter becomes an empty string before it reaches the dialog.
            string filter = initialFilter ?? string.Empty;
            return PerformAccountLookup(filter, persistenceController, header);
        }
        
        /// <summary>
        /// Sets the authorised consignee Eori field on the header
        /// </summary>
        /// <param name="matchingAccount"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        private LookupResult PopulatePartyFromAccount(Account matchingAccount, NctsDeclarationHeader header)
        {
            // use the account's EORI unless an NCTS trader identity is set
            ((NctsDeclarationHeaderDataRow)header).AuthorisedConsigneeEori = string.IsNullOrEmpty(((AccountDataRow)matchingAccount).LookupNctsAccount.NctsDeclarationTraderIdentity) ?
                ((AccountDataRow)matchingAccount).Eori : ((AccountDataRow)matchingAccount).CrmNctsDefault.NctsDeclarationTraderIdentity;

            // This always reports a chosen value, because PerformAccountLookup calls it only after
            // a non-null account match.
            return LookupResult.UserChosenValue;
        }

        /// <summary>
        /// Shows the account lookup over the query from
        /// GetAllActiveNctsAccountsQueryContainingEoriOrNctsEori and, when the user picks an
        /// account, fills the header's AuthorisedConsigneeEori. Unlike the country and office
        /// helpers, this dictionary also names a grid layout and a dialog width of 600. It lets the
        /// user filter on four columns: short code, name, EORI and NCTS trader identity.
        /// </summary>
        private LookupResult PerformAccountLookup(string initialFilter, IPersistenceController persistenceController,
            NctsDeclarationHeader header)
        {
            var lookupService = Container.Resolve<ILookupDialogService>();
            var parameters = new Dictionary<string, object>
                             {
                                 {"LookupText", initialFilter},
                                 {"Title", Resources.LookupAccountTitle},
                                 {"Description", Resources.LookupAccountDescription},
                                 {"PersistenceController", persistenceController},
                                 {"RdbQuery", LookupNctsAccountQueries.GetAllActiveNctsAccountsQueryContainingEoriOrNctsEori()},
                                 {"GridBuilderName", "grid://NctsAccountLookupGrid"},
                                 {"Width", 600},
                                 {
                                     "FilterColumns",
                                     new[]
                                         {
                                             EntityPropertyDescriptors.LookupNctsAccount.ShortCode.Name,
                                             EntityPropertyDescriptors.LookupNctsAccount.Name_.Name,
                                             EntityPropertyDescriptors.LookupNctsAccount.Eori.Name,
                                             EntityPropertyDescriptors.LookupNctsAccount.NctsDeclarationTraderIdentity.Name
                                         }
                                 }
                             };
            // The lookup yields a LookupNctsAccount row rather than the account itself, and the
            // first argument is passed as null, as in the other helpers.
            LookupNctsAccount match = lookupService.Lookup<LookupNctsAccount>(null, parameters);
            // A null match means no choice and leaves the header unchanged; otherwise the row's
            // Account is followed to fill the consignee EORI.
            return BusinessObjectFunctions.IsBusinessObjectNull(match) ? LookupResult.UserDidntChooseValue : 
                PopulatePartyFromAccount(((LookupNctsAccountDataRow)match).Account, header);
        }

        /// <summary>
        /// Every country lookup uses this helper. It opens the generic lookup dialog over the given
        /// query, filtering on ISO code and country name, and returns whatever the dialog selected,
        /// which may be a null business object. Testing and assigning the result is left to the
        /// caller.
        /// </summary>
        private Country LookupCountry(IPersistenceController persistenceController, string filter, string title, string description, RdbQuery query)
        {
            ILookupDialogService lookupService = Container.Resolve<ILookupDialogService>();

            var parameters = new Dictionary<string, object>
                             {
                                 {"LookupText", filter},
                                 {"Title", title},
                                 {"Description", description},
                                 {"PersistenceController", persistenceController},
                                 {"RdbQuery", query},
                                 {"FilterColumns", new[] { EntityPropertyDescriptors.Country.IsoCode.Name,
                                                           EntityPropertyDescriptors.Country.CountryName.Name }}
                             };

            // Both the title and the description come from the caller, so each country lookup can
            // label the same dialog differently.
            return lookupService.Lookup<Country>(null, parameters);
        }
        
        /// <summary>
        /// This is the office counterpart of LookupCountry and filters on customs office reference
        /// and name. Callers likewise check the result with IsBusinessObjectNull before assigning
        /// it.
        /// </summary>
        private EuCustomsOffice LookupEuCustomsOffice(IPersistenceController persistenceController, string filter, string title, string description, RdbQuery query)
        {
            ILookupDialogService lookupService = Container.Resolve<ILookupDialogService>();

            var parameters = new Dictionary<string, object>
                             {
                                 {"LookupText", filter},
                                 {"Title", title},
                                 {"Description", description},
                                 {"PersistenceController", persistenceController},
                                 {"RdbQuery", query},
                                 {"FilterColumns", new[] { EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name,
                                                           EntityPropertyDescriptors.EuCustomsOffice.Name_.Name }}
                            };

            return lookupService.Lookup<EuCustomsOffice>(null, parameters);
        }
    }
}
