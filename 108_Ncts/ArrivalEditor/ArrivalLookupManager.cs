using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor
{
    /// <summary>
    /// Lets the user search for common NctsArrival types.
    /// </summary>
    public class ArrivalLookupManager
    {
        /// <summary>
        /// Gets or sets the implementation of the <see cref="ILookupDialogService"/> provided by the host.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Initializes a new instance of the ArrivalLookupManager class.
        /// </summary>
        /// <param name="lookupDialogService">ILookupDialogService lookupDialogService.</param>
        public ArrivalLookupManager(ILookupDialogService lookupDialogService)
        {
            LookupDialogService = lookupDialogService;
        }

        /// <summary>
        /// Opens the Country lookup dialog and returns the selected Country or null.
        /// </summary>
        /// <returns>The selected Country or null.</returns>
        public Country LookupCountry( string filter, string lookupTitle, IPersistenceController persistenceController )
        {
            return LookupDialogService.Lookup<Country>( null, new Dictionary<string, object>{
                        {"LookupText", filter },
                        {"Title", lookupTitle },
                        {"Description", Resources.LookupCountryDescription },
                        {"PersistenceController", persistenceController },
                        {"RdbQuery", CountryQueries.GetAllCountries() },
                        {"FilterColumns", new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name } }
            } );
        }

        /// <summary>
        /// Opens the EuCustomsOffice lookup dialog and returns the selected EuCustomsOffice or null.
        /// </summary>
        /// <returns>The selected EuCustomsOffice or null.</returns>
        public EuCustomsOffice LookupEuCustomsOffice(string filter, IPersistenceController persistenceController)
        {
            return LookupDialogService.Lookup<EuCustomsOffice>(null, new Dictionary<string, object>
            {
                { "LookupText", filter},
                { "Title", Resources.NctsArrivalPresentationOfficeLookupTitle},
                { "Description", Resources.NctsArrivalPresentationOfficeLookupDescription},
                { "PersistenceController", persistenceController},
                { "RdbQuery", EuCustomsOfficeQueries.GetAllEuCustomsOffices()},
                { "FilterColumns", new[] { EntityPropertyDescriptors.EuCustomsOffice.CustomsOfficeReference.Name, EntityPropertyDescriptors.EuCustomsOffice.Name_.Name } } 
            });
        }

        /// <summary>
        /// Lookups up nctsAccounts by the NCTS specific fields.
        /// </summary>
        /// <param name="filter">Filter to search on.</param>
        /// <param name="persistenceController">repository persistence controller.</param>
        /// <returns>The selected nctsAccount or null.</returns>
        public LookupNctsAccount LookupNctsAccount( string filter, IPersistenceController persistenceController )
        {
            return LookupDialogService.Lookup<LookupNctsAccount>( null, new Dictionary<string, object>{
                        {"LookupText", filter },
                        {"Title", Resources.LookupAccountTitle },
                        {"Description", Resources.LookupAccountDescription },
                        {"PersistenceController", persistenceController },
                        {"RdbQuery", LookupNctsAccountQueries.GetAllActiveNctsAccountsQuery() },
                        {"GridBuilderName", "grid://NctsAccountLookupGrid"},
                        {"Width", 600},

                        {"FilterColumns", new[] {
                            EntityPropertyDescriptors.LookupNctsAccount.ShortCode.Name, 
                            EntityPropertyDescriptors.LookupNctsAccount.Name_.Name, 
                            EntityPropertyDescriptors.LookupNctsAccount.Eori.Name, 
                            EntityPropertyDescriptors.LookupNctsAccount.NctsDeclarationTraderIdentity.Name} }
            } );
        }
    }
}
